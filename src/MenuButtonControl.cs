/*
 * Opens and closes the game's menus, tracking the open one in the static activeMenuIndex. Every
 * submenu is opened from the main menu, which CloseAllMenu hides. The submenu's index is set after
 * that call because CloseAllMenu resets it to zero. Closing a submenu sets the index to none and
 * then calls OpenAllMenu, so the main menu comes back.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuButtonControl : MonoBehaviour
{
    private PlayerData player;

    public static bool outerClick;
    public ScrollRect sceneryScroll;
    public GameObject sceneryBG;
    public GameObject allMenu;
    public GameObject albumMenu;
    public GameObject questMenu;
    public GameObject minigameMenu;
    public GameObject boosterMenu;
    public GameObject shopMenu;
    public GameObject wardrobeMenu;
    public GameObject optionsMenu;
    public GameObject craftMenu;
    public GameObject roomButton;

    /// <summary>
    /// Holds one of the constants below. It is static, so every instance and other classes share
    /// it.
    /// </summary>
    public static int activeMenuIndex;
    private const int NOMENUINDEX = 0;
    private const int ALLMENUINDEX = 1;
    private const int ALBUMMENUINDEX = 2;
    private const int QUESTMENUINDEX = 3;
    private const int MINIGAMEMENUINDEX = 4;
    private const int BOOSTERMENUINDEX = 5;
    private const int WARDROBEMENUINDEX = 6;
    private const int CRAFTMENUINDEX = 7;
    private const int SHOPMENUINDEX = 8;
    private const int OPTIONSMENUINDEX = 9;

    private Animator allMenuAnim, albumMenuAnim, questMenuAnim, boosterMenuAnim, shopMenuAnim, optionsMenuAnim;

    public static MenuButtonControl Instance=null;

    /// <summary>
    /// Counts DeleteSavePlus calls; once above ten, Update wipes the save.
    /// </summary>
    int deleteSave = 0;

    private void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        // Requires an object named "PlayerData" in the scene when Start runs.
        player = GameObject.Find("PlayerData").GetComponent<PlayerData>();

        activeMenuIndex = NOMENUINDEX;

        //Carregar animators dos menus

        allMenuAnim = allMenu.GetComponent<Animator>();
        questMenuAnim = questMenu.GetComponent<Animator>();
        boosterMenuAnim = boosterMenu.GetComponent<Animator>();
        shopMenuAnim = shopMenu.GetComponent<Animator>();
        optionsMenuAnim = optionsMenu.GetComponent<Animator>();
    }

    void Update()
    {
        // After eleven DeleteSavePlus calls, the saved data is deleted and the splash scene is
        // reloaded.
        if (deleteSave > 10)
        {
            SaveData.DeletePlayerData();
            deleteSave = 0;
            SceneManager.LoadScene("SplashScreen");
        }
    }

    //Desativa o último Menu aberto pelo MenuControl
    public void CloseEverything()
    {
        CloseAllMenu();
    }

    public void OpenAllMenu()
    {
        sceneryScroll.enabled = false;
        // The main menu opens only when nothing is open or the quest menu is.
        if (activeMenuIndex == NOMENUINDEX || activeMenuIndex == QUESTMENUINDEX)
        {
            if (activeMenuIndex == QUESTMENUINDEX)
            {
                // QuestMenu sees the quest index and toggles the quest panel shut. It also turns
                // scrolling back on, so the next line turns it off again.
                QuestMenu();
                sceneryScroll.enabled = false;
            }
            allMenu.SetActive(true);
            // Each animator parameter is set only while its animator is active and enabled.
            if (allMenuAnim.isActiveAndEnabled)
                allMenuAnim.SetBool("menuActive", true);
            activeMenuIndex = ALLMENUINDEX;
        }
    }

    public void CloseAllMenu()
    {
        sceneryScroll.enabled = true;
        if (allMenuAnim.isActiveAndEnabled)
            allMenuAnim.SetBool("menuActive", false);
        allMenu.SetActive(false);
        // Resets to NOMENUINDEX, which is why callers assign their own index afterwards.
        activeMenuIndex = 0;
    }
    public void OpenAlbumMenu()
    {
        albumMenu.SetActive(true);
        // The album and the room button are shown together, and OpenRoomMenu hides both.
        roomButton.SetActive(true);
        CloseAllMenu();
        activeMenuIndex = NOMENUINDEX;
    }

    public void OpenRoomMenu()
    {
        albumMenu.SetActive(false);
        roomButton.SetActive(false);
        CloseAllMenu();
        activeMenuIndex = NOMENUINDEX;
    }

    public void QuestMenu()
    {
        sceneryScroll.enabled = true;
        // Calling this method toggles the quest menu: a first call opens it and a second call
        // closes it.
        if (activeMenuIndex != QUESTMENUINDEX)
        {
            if (questMenuAnim.isActiveAndEnabled)
                questMenuAnim.SetBool("menuActive", true);
            CloseAllMenu();
            activeMenuIndex = QUESTMENUINDEX;
        }
        else
        {
            if (questMenuAnim.isActiveAndEnabled)
                questMenuAnim.SetBool("menuActive", false);
            activeMenuIndex = NOMENUINDEX;
        }
    }

    public void OpenMinigameMenu()
    {
        minigameMenu.SetActive(true);
        CloseAllMenu();
        activeMenuIndex = MINIGAMEMENUINDEX;
    }

    public void CloseMinigameMenu()
    {
        minigameMenu.SetActive(false);
        // The index must be none before OpenAllMenu, or it would refuse to show the main menu.
        activeMenuIndex = NOMENUINDEX;
        OpenAllMenu();
    }

    public void OpenBoosterMenu()
    {
        boosterMenu.SetActive(true);
        if (boosterMenuAnim.isActiveAndEnabled)
            boosterMenuAnim.SetBool("menuActive", true);
        CloseAllMenu();
        activeMenuIndex = BOOSTERMENUINDEX;
    }

    public void CloseBoosterMenu()
    {
        // While a booster is opening, a close press only clears that flag, so a second press is
        // needed to close.
        if (BoosterMenuControl.boosterOpening)
        {
            BoosterMenuControl.boosterOpening = false;
            return;
        }
        BoosterMenuControl.allMenuBooster = true;
        if (boosterMenuAnim.isActiveAndEnabled)
            boosterMenuAnim.SetBool("menuActive", false);
        boosterMenu.SetActive(false);
        activeMenuIndex = NOMENUINDEX;
        OpenAllMenu();
    }

    public void OpenWardrobeMenu()
    {
        wardrobeMenu.SetActive(true);
        WardrobeMenuControl.updateRoupas = true;
        CloseAllMenu();
        activeMenuIndex = WARDROBEMENUINDEX;
    }

    public void ClosewardrobeMenu()
    {
        wardrobeMenu.SetActive(false);
        activeMenuIndex = NOMENUINDEX;
        OpenAllMenu();

    }

    public void OpenCraftMenu()
    {
        craftMenu.SetActive(true);
        CloseAllMenu();
        activeMenuIndex = CRAFTMENUINDEX;
    }

    public void CloseCraftMenu()
    {
        craftMenu.SetActive(false);
        activeMenuIndex = NOMENUINDEX;
        OpenAllMenu();
    }

    public void OpenShopMenu()
    {
        shopMenu.SetActive(true);
        if (shopMenuAnim.isActiveAndEnabled)
            shopMenuAnim.SetBool("menuActive", true);
        CloseAllMenu();
        activeMenuIndex = SHOPMENUINDEX;
    }

    public void CloseShopMenu()
    {
        // The shop cannot close while its confirmation dialog is up.
        if (ShopMenuControl.confirmMenuActive)
        {
            return;
        }
        if (shopMenuAnim.isActiveAndEnabled)
            shopMenuAnim.SetBool("menuActive", false);

        shopMenu.SetActive(false);
        activeMenuIndex = NOMENUINDEX;
        OpenAllMenu();
        // The flag is raised only after the shop is hidden.
        ShopMenuControl.resetShopMenu = true;
    }

    public void OpenOptionsMenu()
    {
        optionsMenu.SetActive(true);
        if (optionsMenuAnim.isActiveAndEnabled)
            optionsMenuAnim.SetBool("menuActive", true);

        CloseAllMenu();
        activeMenuIndex = OPTIONSMENUINDEX;
    }

    public void CloseOptionsMenu()
    {
        // The options menu stays open while its password dialog is active.
        if (OptionsMenu.Instance.passwordMenuActive)
        {
            return;
        }
        if (optionsMenuAnim.isActiveAndEnabled)
            optionsMenuAnim.SetBool("menuActive", false);

        optionsMenu.SetActive(false);
        activeMenuIndex = NOMENUINDEX;
        OpenAllMenu();
    }

    public void DeleteSavePlus()
    {
        deleteSave++;
    }
}
