using UnityEngine;

/// <summary>
/// Static appearance data of one cat type.
/// </summary>
public class CatHelperclass {

    public int catId;                   // ID Do catinho
    public string catName;              // Nome do catinho
    public Sprite catSprite;            // Imagem do catinho
    public Sprite catSleepSprite;       // Imagem do catinho dormindo
    public Sprite catHead;	            // Imagem da cabeça do catinho

    public CatHelperclass(int catId, string catName, Sprite catSprite, Sprite catSleepSprite, Sprite catHead) {

        this.catId = catId;
        this.catName = catName;
        this.catSprite = catSprite;
        this.catSleepSprite = catSleepSprite;
        this.catHead = catHead;
    }

    /// <summary>
    /// Not a constructor: the name differs in case from the class, so this is an empty void method.
    /// </summary>
    public void CatHelperClass() {

    }

}
