/*
 * Shows and hides the special-card panel, whose one card screen, GatoPlaneta, is found under
 * specialMenu in Start. Awake stores the instance statically so other scripts can open it. Closing
 * the panel also hides every card screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialCardControl : MonoBehaviour {

    public static SpecialCardControl Instance;
    public GameObject specialMenu;
    private GameObject gatoPlanetaMenu;

    void Awake() {
        Instance = this;
    }

	// Use this for initialization
	void Start () {
        gatoPlanetaMenu = specialMenu.transform.Find("GatoPlaneta").gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenGatoPlaneta() {
        specialMenu.SetActive(true);
        gatoPlanetaMenu.SetActive(true);
    }

    public void CloseSpecialMenu() {
        specialMenu.SetActive(false);
        CloseAllSpecialCards();
    }

    public void CloseAllSpecialCards() {
        gatoPlanetaMenu.SetActive(false);
    }
}
