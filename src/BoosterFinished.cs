using UnityEngine;
using UnityEngine.UI;

public class BoosterFinished : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Sets the static flag that BoosterMenuControl.Update polls to pay out any bonus rolled for
    /// the middle slot.
    /// </summary>
    public void OpenBoosterFinished() {
        BoosterMenuControl.boosterFinished = true;
    }
}
