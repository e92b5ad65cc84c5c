using UnityEngine;

/*   UTILIZAÇÃO DA CLASSE SINGLETON NOS SCRIPTS:
   

        1. Estabelecendo uma herança simples para a sua classe
         public class MeuScript : Singleton<MeuScript>
        2. Ao fazer o build, caso esse script SEJA INSTALADO EM OUTRAS CENAS, evitar duplicatas
            Se isPersistant = true < o objeto é criado ao abrir o APP
            
*/
public class Singleton<Instance> : MonoBehaviour where Instance : Singleton<Instance> {
    /// <summary>
    /// The last Awake sets this when isPersistant is false. When it is true, the first instance
    /// wins and later copies destroy themselves.
    /// </summary>
    public static Instance instance;
    public bool isPersistant;
   
    public virtual void Awake () {
        if(isPersistant) {
            if (!instance) {
                instance = this as Instance;
            } else {
                Destroy(gameObject);
            }
                // Still runs for a copy that was just destroyed. Destroy takes effect at the end
                // of the frame.
                DontDestroyOnLoad(this.gameObject);
        } else {
            instance = this as Instance;
        }
    }
}   
