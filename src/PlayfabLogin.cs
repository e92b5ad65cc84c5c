using UnityEngine;

public class PlayfabLogin : MonoBehaviour {

	// Use this for initialization
	void Start () {
    }

    // Update is called once per frame
    void Update () {
        
    }

    /// <summary>
    /// The body is empty, so calling this has no effect.
    /// </summary>
    public void StartPlayfabLogin() {
    }
	       
}
