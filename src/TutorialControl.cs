/*
 * When the tutorial message is closed, hides it and grants a random helper cat. The cat is a
 * random entry of CatHelperDictionary.catHelperList, placed at a random scene index below the
 * player's scene count. It is added to the all-cats list and to the active cats under its catId,
 * and then PlayerData shows its message.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialControl : MonoBehaviour {

    public static TutorialControl Instance {get; set;}

    void Awake () {
        Instance = this;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void CloseTutorialMessage () {
        gameObject.SetActive(false);
        // Integer Random.Range excludes its maximum, so the index stays inside the list.
        int rcatHelper = Random.Range(0, CatHelperDictionary.catHelperList.Count);
        int catId = CatHelperDictionary.catHelperList[rcatHelper].catId;
        int rScene = Random.Range(0, PlayerData.Instance.PlayerScenes.Count);
        string catName = CatHelperDictionary.catHelperList[rcatHelper].catName;

        PlayerCat newCatSpecial = new PlayerCat(catId, rScene, rcatHelper, catName, false, false, false, false, false, 0, 0, 0, 0);
        PlayerData.Instance.PlayerAllCats.Add(newCatSpecial);
        PlayerData.Instance.PlayerActiveCats.Add(catId, newCatSpecial);

        PlayerData.Instance.OpenCatMessage(catId, catName);
    }
}
