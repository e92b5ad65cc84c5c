using UnityEngine;

// Dados basicos do gato

[System.Serializable]
public class PlayerCat {

    public int catId;           // ID do catinho no aplicativo
    public int catSceneId;      // ID da cena que esse catinho esta
    public int catPosId;        // Posicao do catinho na cena
    public string catName;      // Nome do catinho

    // Quests
    public bool tiredOut;           // Cansado

    // Roupinhas
    public bool cHat;       // Tem chapeu no catinho?
    public bool cBody;      // Tem roupinha no corpo?
    public bool cFace;      // Tem roupinha no rosto?
    public bool cTail;     // Tem roupinha na cauda?

    // Index de cada uma dessas roupinhas
    public int cHatId;
    public int cFaceId;
    public int cBodyId;
    public int cTailId;

    public PlayerCat(int catId, int catSceneId, int catPosId, string catName = "", bool tiredOut = false, bool cHat = false, bool cBody = false, bool cFace = false, bool cTail = false, int cHatId = 0, int cFaceId = 0, int cBodyId = 0, int cTailId = 0) {
        this.catId = catId;
        this.catSceneId = catSceneId;
        this.catPosId = catPosId;

        this.catName = catName;

        this.tiredOut = tiredOut;

        this.cHat = cHat;
        this.cBody = cBody;
        this.cFace = cFace;
        this.cTail = cTail;

        this.cHatId = cHatId;
        this.cFaceId = cFaceId;
        this.cBodyId = cBodyId;
        this.cTailId = cTailId;

    }
}
