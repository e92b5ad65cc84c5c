/*
 * Runs a turn-based minigame in which the player fights twelve enemies in a row, one attack
 * exchange at a time, then writes the earned coins back to the save data. StartGameCloseTutorial
 * begins a chain of coroutines: CreateEnemy loads a stage, RoundStart or NextRound waits,
 * NextEnemyAtk shows the enemy's attack for a timed window, and ResolveAtk compares it with the
 * player's choice. ResolveAtk then hands off to ResetRound, PlayerNextEnemy or PlayerLose. The
 * attack buttons call AtaqueLow, AtaqueMed or AtaqueHigh, which only record a choice while
 * atkResolving is false. Coroutines are started and stopped by string name, so each StopCoroutine
 * call matches the name passed to StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MG12CasasCore : MonoBehaviour
{
    /// <summary>
    /// arena and mapaZodiaco are UI panels under one parent. Whichever one last had
    /// SetAsLastSibling called draws on top, which is how the code switches between the fight view
    /// and the map view.
    /// </summary>
    public GameObject arena;
    public GameObject mapaZodiaco;

    /// <summary>
    /// Holds the Animator that is driven with the "enemyID" integer and the "playerWin" bool as
    /// stages advance.
    /// </summary>
    public GameObject playerIcon;

    /// <summary>
    /// enemyObj is used for every stage except id 9, which uses enemyBigObj instead. Sprite updates
    /// write to both objects, so the hidden one simply stays in step.
    /// </summary>
    public GameObject playerObj;
    public GameObject enemyObj;
    public GameObject enemyBigObj;

    /// <summary>
    /// Wired to AtaqueLow, AtaqueMed and AtaqueHigh. Their sprites swap between the "1" and "2"
    /// versions to mark which attack is currently chosen.
    /// </summary>
    public GameObject btnAtkLow;
    public GameObject btnAtkMed;
    public GameObject btnAtkHigh;

    /// <summary>
    /// These show the enemy's telegraphed attack icon. currentEnemyButton points at one of them,
    /// chosen in CreateEnemy to match whichever enemy object is active.
    /// </summary>
    public GameObject enemyButton;
    public GameObject enemyBigButton;

    public GameObject messageMenu;
    public GameObject playerWonScreen;
    public GameObject exit;

    public GameObject tutorial;

    /// <summary>
    /// Its maxValue and value are reset in CreateEnemy to the new enemy's health, and its value is
    /// lowered in ResolveAtk.
    /// </summary>
    public Slider enemyHealthBar;
    private GameObject currentEnemyButton;

    public AudioSource music;

    private PlayerData player;
    public Text coinsText;

    public Image arenaSymbol;
    public Image playerHeart1;
    public Image playerHeart2;
    public Image playerHeart3;
    public Image playerHeart4;

    /// <summary>
    /// Animation frames come in pairs. Frame 1 is shown while an attack is chosen or telegraphed,
    /// and frame 2 is shown when ResolveAtk plays the exchange.
    /// </summary>
    private Sprite p_idle1;
    private Sprite p_idle2;
    private Sprite p_atkH1;
    private Sprite p_atkH2;
    private Sprite p_atkM1;
    private Sprite p_atkM2;
    private Sprite p_atkL1;
    private Sprite p_atkL2;
    private Sprite p_dmg;
    private Sprite p_dead;

    /// <summary>
    /// Button sprites: the "1" version means not selected and the "2" version means selected.
    /// </summary>
    private Sprite pButL1;
    private Sprite pButL2;
    private Sprite pButM1;
    private Sprite pButM2;
    private Sprite pButH1;
    private Sprite pButH2;

    private Sprite e_idle1;
    private Sprite e_idle2;
    private Sprite e_atkH1;
    private Sprite e_atkH2;
    private Sprite e_atkM1;
    private Sprite e_atkM2;
    private Sprite e_atkL1;
    private Sprite e_atkL2;
    private Sprite e_dmg;
    private Sprite e_dead;

    /// <summary>
    /// These swap on the four heart images to show playerHealth from 0 to 4.
    /// </summary>
    private Sprite fullHeart;
    private Sprite emptyHeart;

    /// <summary>
    /// Icons placed on currentEnemyButton to telegraph the enemy's low, medium or high attack.
    /// </summary>
    private Sprite enemyAtkL;
    private Sprite enemyAtkM;
    private Sprite enemyAtkH;

    /// <summary>
    /// playerHealth starts at 4 and loses 1 per lost exchange. enemyHealth is set per stage by
    /// CreateEnemy and loses 1 per won exchange.
    /// </summary>
    private int playerHealth;
    private int enemyHealth;

    /// <summary>
    /// playerAtk also uses 0, meaning no choice has been made yet this round. ResolveAtk scores 0
    /// as a loss for the player.
    /// </summary>
    private int playerAtk; // 1 = low; 2 = med; 3 = high
    private int enemyAtk; // 1 = low; 2 = med; 3 = high
    /// <summary>
    /// difficulty runs from 1 to 5 and is set by CreateEnemy. It picks the enemy attack pattern and
    /// the length of the reaction window in NextEnemyAtk.
    /// </summary>
    private int difficulty;
    /// <summary>
    /// enemyId is the 1-based stage counter. It reaches 13 after the twelfth enemy falls, which
    /// ends the run.
    /// </summary>
    private int enemyId;
    /// <summary>
    /// coinReward is paid for each defeated enemy and winReward once after all twelve. A full run
    /// therefore earns 12 × 5 + 50 = 110 coins.
    /// </summary>
    private int coinReward = 5;
    private int winReward = 50;

    private int totalCoins;

    /// <summary>
    /// These ids match the cases in CreateEnemy. PISCESID is the last stage and the bound checked
    /// in PlayerNextEnemy.
    /// </summary>
    private const int ARIESID = 1;
    private const int TAURUSID = 2;
    private const int GEMINIID = 3;
    private const int CANCERID = 4;
    private const int LEOID = 5;
    private const int VIRGOID = 6;
    private const int LIBRAID = 7;
    private const int SCORPIOID = 8;
    private const int SAGITARIUSID = 9;
    private const int AQUARIUSID = 10;
    private const int CAPRICORNID = 11;
    private const int PISCESID = 12;

    /// <summary>
    /// While a flag is false, its idle coroutine keeps scheduling the next frame. Setting it true
    /// ends the loop after the current frame's wait.
    /// </summary>
    private bool playerAtacking = false;
    private bool enemyAtacking = false;
    /// <summary>
    /// atkResolving is true from the start of ResolveAtk until ResetRound or CreateEnemy. While it
    /// is true, the attack buttons do nothing, so the choice is locked during the exchange.
    /// </summary>
    private bool atkResolving;

    private string currentEnemy;

    private Animator mapaAnimator;

    private PlayerSaveData pData;

    /// <summary>
    /// Seconds each idle frame stays on screen. Each idle loop flips between its two frames at this
    /// interval.
    /// </summary>
    private float animFrameDelay = 0.35f;

    Color32 white = new Color32(255, 255, 255, 255);

    /// <summary>
    /// The save is loaded in Awake so that pData is ready when Start reads pCoins.
    /// </summary>
    void Awake()
    {
        pData = SaveData.LoadPlayer();
    }

    void Start()
    {
        // A stored value of 1 gives full volume and any other stored value mutes the music. If the
        // key is missing, the AudioSource keeps its scene volume.
        if (PlayerPrefs.HasKey("MusicVolume"))
        {
            if (PlayerPrefs.GetInt("MusicVolume") == 1)
            {
                music.volume = 1f;
            }
            else
            {
                music.volume = 0f;
            }
        }

        // totalCoins starts from the saved balance, and rewards are added on top of it.
        totalCoins = pData.pCoins;
        coinsText.text = totalCoins.ToString();

        mapaAnimator = playerIcon.GetComponent<Animator>();
        // Stage 1 matches the CreateEnemy(1) call in StartGame.
        enemyId = 1;

        fullHeart = Resources.Load<Sprite>("Minigames/HeartFull");
        emptyHeart = Resources.Load<Sprite>("Minigames/HeartEmpty");

        pButL1 = Resources.Load<Sprite>("Minigames/12casas/btn_atkL");
        pButL2 = Resources.Load<Sprite>("Minigames/12casas/btn_atkL2");
        pButM1 = Resources.Load<Sprite>("Minigames/12casas/btn_atkM");
        pButM2 = Resources.Load<Sprite>("Minigames/12casas/btn_atkM2");
        pButH1 = Resources.Load<Sprite>("Minigames/12casas/btn_atkH");
        pButH2 = Resources.Load<Sprite>("Minigames/12casas/btn_atkH2");

        enemyAtkL = Resources.Load<Sprite>("Minigames/12casas/enemyDown");
        enemyAtkM = Resources.Load<Sprite>("Minigames/12casas/enemyMed");
        enemyAtkH = Resources.Load<Sprite>("Minigames/12casas/enemyUp");

        // playerHealth was just set to 4, so this switch always takes case 4 here and fills all
        // four hearts.
        playerHealth = 4;
        switch (playerHealth)
        {
            case 0:
                playerHeart1.sprite = emptyHeart;
                playerHeart2.sprite = emptyHeart;
                playerHeart3.sprite = emptyHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 1:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = emptyHeart;
                playerHeart3.sprite = emptyHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 2:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = emptyHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 3:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = fullHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 4:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = fullHeart;
                playerHeart4.sprite = fullHeart;
                break;
            default:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = fullHeart;
                playerHeart4.sprite = fullHeart;
                break;
        }

        // Player Sprites
        p_idle1 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_idle1");
        p_idle2 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_idle2");
        p_dmg = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_dmg");
        p_dead = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_dead");

        p_atkL1 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_atkL1");
        p_atkL2 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_atkL2");

        p_atkM1 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_atkM1");
        p_atkM2 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_atkM2");

        p_atkH1 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_atkH1");
        p_atkH2 = Resources.Load<Sprite>("Minigames/12Casas/bronze/bronze_atkH2");
    }

    // Update is called once per frame
    void Update()
    {
        // Other panels are brought to the front with SetAsLastSibling at several points.
        // Re-raising exit every frame keeps it drawn above all of them.
        exit.transform.SetAsLastSibling();
    }

    /// <summary>
    /// Entry point for the fight, presumably called by the tutorial's close button. Nothing runs
    /// until this is called.
    /// </summary>
    public void StartGameCloseTutorial()
    {
        tutorial.SetActive(false);
        StartCoroutine("StartGame");
    }

    /// <summary>
    /// Loads stage 1, waits 5 seconds with the map in front, then raises the arena and starts the
    /// first round's countdown.
    /// </summary>
    IEnumerator StartGame()
    {
        CreateEnemy(1);
        yield return new WaitForSeconds(5);
        arena.transform.SetAsLastSibling();
        StartCoroutine("RoundStart");
    }

    /// <summary>
    /// PlayerIdle1 and PlayerIdle2 start each other, forming a two-frame loop. The loop stops once
    /// playerAtacking is true or when stopped by name.
    /// </summary>
    IEnumerator PlayerIdle1()
    {
        playerObj.GetComponent<Image>().sprite = p_idle1;
        yield return new WaitForSeconds(animFrameDelay);
        if (playerAtacking == false)
        {
            StartCoroutine("PlayerIdle2");
        }
    }

    IEnumerator PlayerIdle2()
    {
        playerObj.GetComponent<Image>().sprite = p_idle2;
        yield return new WaitForSeconds(animFrameDelay);
        if (playerAtacking == false)
        {
            StartCoroutine("PlayerIdle1");
        }
    }

    /// <summary>
    /// Writes to both enemy objects, so the loop works whichever one is active.
    /// </summary>
    IEnumerator EnemyIdle1()
    {
        enemyObj.GetComponent<Image>().sprite = e_idle1;
        enemyBigObj.GetComponent<Image>().sprite = e_idle1;
        yield return new WaitForSeconds(animFrameDelay);
        if (enemyAtacking == false)
        {
            StartCoroutine("EnemyIdle2");
        }
    }

    IEnumerator EnemyIdle2()
    {
        enemyObj.GetComponent<Image>().sprite = e_idle2;
        enemyBigObj.GetComponent<Image>().sprite = e_idle2;
        yield return new WaitForSeconds(animFrameDelay);
        if (enemyAtacking == false)
        {
            StartCoroutine("EnemyIdle1");
        }
    }

    /// <summary>
    /// Sets up stage id. It stops the idle loops, loads this enemy's stats and sprites, picks the
    /// enemy object and button, restarts the idles, and clears the round state. Ids outside 1–12
    /// fall back to the stage 1 values.
    /// </summary>
    public void CreateEnemy(int id)
    {
        // Stop all Running IEnums
        StopCoroutine("PlayerIdle1");
        StopCoroutine("PlayerIdle2");
        StopCoroutine("EnemyIdle1");
        StopCoroutine("EnemyIdle2");

        // Health rises with difficulty: 3, 4, 5, 6 and 7 for difficulties 1 to 5.
        switch (id)
        {
            case 1:
                currentEnemy = "aries";
                difficulty = 1;
                enemyHealth = 3;
                break;
            case 2:
                currentEnemy = "taurus";
                difficulty = 1;
                enemyHealth = 3;
                break;
            case 3:
                currentEnemy = "gemini";
                difficulty = 1;
                enemyHealth = 3;
                break;
            case 4:
                currentEnemy = "cancer";
                difficulty = 2;
                enemyHealth = 4;
                break;
            case 5:
                currentEnemy = "leo";
                difficulty = 2;
                enemyHealth = 4;
                break;
            case 6:
                currentEnemy = "virgo";
                difficulty = 2;
                enemyHealth = 4;
                break;
            case 7:
                currentEnemy = "libra";
                difficulty = 3;
                enemyHealth = 5;
                break;
            case 8:
                currentEnemy = "scorpio";
                difficulty = 3;
                enemyHealth = 5;
                break;
            case 9:
                currentEnemy = "sagitarius";
                difficulty = 4;
                enemyHealth = 6;
                break;
            case 10:
                currentEnemy = "aquarius";
                difficulty = 4;
                enemyHealth = 6;
                break;
            case 11:
                currentEnemy = "capricorn";
                difficulty = 5;
                enemyHealth = 7;
                break;
            case 12:
                currentEnemy = "pisces";
                difficulty = 5;
                enemyHealth = 7;
                break;
            default:
                currentEnemy = "aries";
                difficulty = 1;
                enemyHealth = 3;
                break;
        }

        // Setup HealthBar
        enemyHealthBar.maxValue = enemyHealth;
        enemyHealthBar.value = enemyHealth;

        // Load Arena symbol sprite
        arenaSymbol.sprite = Resources.Load<Sprite>("Minigames/12Casas/arena_" + currentEnemy);

        // Load Sprites
        e_idle1 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_idle1");
        e_idle2 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_idle2");
        e_dmg = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_dmg");
        e_dead = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_dead");

        e_atkL1 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_atkL1");
        e_atkL2 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_atkL2");

        e_atkM1 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_atkM1");
        e_atkM2 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_atkM2");

        e_atkH1 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_atkH1");
        e_atkH2 = Resources.Load<Sprite>("Minigames/12Casas/" + currentEnemy + "/" + currentEnemy + "_atkH2");

        // Stage 9 swaps in the large enemy object and its own telegraph button. Every other stage
        // uses the regular pair.
        if (id == 9)
        {
            enemyObj.SetActive(false);
            enemyBigObj.SetActive(true);
            currentEnemyButton = enemyBigButton;
            enemyBigObj.GetComponent<Image>().sprite = e_idle1;
        }
        else
        {
            enemyObj.SetActive(true);
            enemyBigObj.SetActive(false);
            currentEnemyButton = enemyButton;
            enemyObj.GetComponent<Image>().sprite = e_idle1;
        }



        // The idle loops were stopped at the top of this method. Restarting them here leaves
        // exactly one loop of each running.
        StartCoroutine("EnemyIdle1");
        StartCoroutine("PlayerIdle1");


        // Reset Round
        playerAtk = 0;
        enemyAtk = Random.Range(1, 4);
        atkResolving = false;
        playerAtacking = false;
        enemyAtacking = false;

        // Reset Player buttons
        btnAtkLow.GetComponent<Image>().sprite = pButL1;
        btnAtkMed.GetComponent<Image>().sprite = pButM1;
        btnAtkHigh.GetComponent<Image>().sprite = pButH1;
    }

    /// <summary>
    /// Records a low attack and shows its first frame and selected button. Pressing another button
    /// before resolution overwrites the choice, so the last press counts.
    /// </summary>
    public void AtaqueLow()
    {
        if (!atkResolving)
        {
            playerAtacking = true;
            playerAtk = 1;
            playerObj.GetComponent<Image>().sprite = p_atkL1;
            btnAtkLow.GetComponent<Image>().sprite = pButL2;
            btnAtkMed.GetComponent<Image>().sprite = pButM1;
            btnAtkHigh.GetComponent<Image>().sprite = pButH1;
        }
    }

    public void AtaqueMed()
    {
        if (!atkResolving)
        {
            playerAtacking = true;
            playerAtk = 2;
            playerObj.GetComponent<Image>().sprite = p_atkM1;
            btnAtkLow.GetComponent<Image>().sprite = pButL1;
            btnAtkMed.GetComponent<Image>().sprite = pButM2;
            btnAtkHigh.GetComponent<Image>().sprite = pButH1;
        }
    }

    public void AtaqueHigh()
    {
        if (!atkResolving)
        {
            playerAtacking = true;
            playerAtk = 3;
            playerObj.GetComponent<Image>().sprite = p_atkH1;
            btnAtkLow.GetComponent<Image>().sprite = pButL1;
            btnAtkMed.GetComponent<Image>().sprite = pButM1;
            btnAtkHigh.GetComponent<Image>().sprite = pButH2;
        }
    }

    /// <summary>
    /// Gives the player 5 seconds in the arena before the first attack. It freezes the enemy idle
    /// loop so the telegraph sprite is not overwritten.
    /// </summary>
    IEnumerator RoundStart()
    {
        yield return new WaitForSeconds(5);
        // Stop enemy walking
        StopCoroutine("EnemyIdle1");
        StopCoroutine("EnemyIdle2");
        StartCoroutine("NextEnemyAtk");
    }

    /// <summary>
    /// Picks the enemy's next attack, shows it on the enemy sprite and telegraph button, waits
    /// atkTime seconds while the player can answer, and then resolves.
    /// </summary>
    IEnumerator NextEnemyAtk()
    {
        float atkTime = 2.5f;
        enemyAtacking = true;

        // Difficulties 1 and 2, and any unknown value, cycle 1→2→3→1 and give a 2.5 s window.
        // Difficulties 3, 4 and 5 pick at random, with windows of 2, 1.5 and 1.2 seconds.
        switch (difficulty)
        {
            case 1:
                atkTime = 2.5f;
                enemyAtk += 1;
                if (enemyAtk > 3)
                {
                    enemyAtk = 1;
                }
                break;
            case 2:
                atkTime = 2.5f;
                enemyAtk += 1;
                if (enemyAtk > 3)
                {
                    enemyAtk = 1;
                }
                break;
            case 3:
                enemyAtk = Random.Range(1, 4);
                atkTime = 2;
                break;
            case 4:
                enemyAtk = Random.Range(1, 4);
                atkTime = 1.5f;
                break;
            case 5:
                enemyAtk = Random.Range(1, 4);
                atkTime = 1.2f;
                break;
            default:
                atkTime = 2.5f;
                enemyAtk += 1;
                if (enemyAtk > 3)
                {
                    enemyAtk = 1;
                }
                break;
        }

        // The telegraph button is shown only during the reaction window. ResolveAtk hides it
        // again.
        currentEnemyButton.SetActive(true);

        // Show enemyAtk
        switch (enemyAtk)
        {
            case 1:
                enemyObj.GetComponent<Image>().sprite = e_atkL1;
                enemyBigObj.GetComponent<Image>().sprite = e_atkL1;
                currentEnemyButton.GetComponent<Image>().sprite = enemyAtkL;
                break;
            case 2:
                enemyObj.GetComponent<Image>().sprite = e_atkM1;
                enemyBigObj.GetComponent<Image>().sprite = e_atkM1;
                currentEnemyButton.GetComponent<Image>().sprite = enemyAtkM;
                break;
            case 3:
                enemyObj.GetComponent<Image>().sprite = e_atkH1;
                enemyBigObj.GetComponent<Image>().sprite = e_atkH1;
                currentEnemyButton.GetComponent<Image>().sprite = enemyAtkH;
                break;
            default:
                enemyObj.GetComponent<Image>().sprite = e_atkL1;
                enemyBigObj.GetComponent<Image>().sprite = e_atkL1;
                currentEnemyButton.GetComponent<Image>().sprite = enemyAtkL;
                break;
        }

        yield return new WaitForSeconds(atkTime);

        StartCoroutine("ResolveAtk");
    }

    /// <summary>
    /// Locks input, scores the round from playerAtk and enemyAtk, and plays frame 2 of both
    /// attacks. It then applies damage, updates the health displays, and after 1.5 s continues to
    /// the next stage, to the loss, or to a new round.
    /// </summary>
    IEnumerator ResolveAtk()
    {
        // Idle -> 0
        /// Low -> 1
        /// Med -> 2
        /// High -> 3
        atkResolving = true;
        int result = 0;

        // Stop player Idle
        StopCoroutine("PlayerIdle1");
        StopCoroutine("PlayerIdle2");


        // Hide button signals
        currentEnemyButton.SetActive(false);

        // result 1 is a draw, 2 means the player hits, and 3 means the enemy hits. Equal attacks
        // draw. Low beats medium, medium beats high and high beats low; for example, player 3
        // against enemy 1 gives 2.
        if (playerAtk == 1)             // player LOW
        {
            if (enemyAtk == 1)
            {        // Enemy LOW
                result = 1;
            }
            else if (enemyAtk == 2)
            {   // Enemy MED
                result = 2;
            }
            else if (enemyAtk == 3)
            {   // Enemy HIGH
                result = 3;
            }
        }

        if (playerAtk == 2)             // player MED
        {
            if (enemyAtk == 1)
            {        // Enemy LOW
                result = 3;
            }
            else if (enemyAtk == 2)
            {   // Enemy MED
                result = 1;
            }
            else if (enemyAtk == 3)
            {   // Enemy HIGH
                result = 2;
            }
        }

        if (playerAtk == 3)             // player HIGH
        {
            if (enemyAtk == 1)
            {        // Enemy LOW
                result = 2;
            }
            else if (enemyAtk == 2)
            {   // Enemy MED
                result = 3;
            }
            else if (enemyAtk == 3)
            {   // Enemy HIGH
                result = 1;
            }
        }

        // If no button was pressed before the window closed, the enemy hits.
        if (playerAtk == 0)
        {
            result = 3;
        }


        // When playerAtk is 0, the player switch below matches no case, so the player's sprite is
        // left as the idle loop set it.
        switch (enemyAtk)
        {
            case 1:
                enemyObj.GetComponent<Image>().sprite = e_atkL2;
                enemyBigObj.GetComponent<Image>().sprite = e_atkL2;
                break;
            case 2:
                enemyObj.GetComponent<Image>().sprite = e_atkM2;
                enemyBigObj.GetComponent<Image>().sprite = e_atkM2;
                break;
            case 3:
                enemyObj.GetComponent<Image>().sprite = e_atkH2;
                enemyBigObj.GetComponent<Image>().sprite = e_atkH2;
                break;
        }

        switch (playerAtk)
        {
            case 1:
                playerObj.GetComponent<Image>().sprite = p_atkL2;
                break;
            case 2:
                playerObj.GetComponent<Image>().sprite = p_atkM2;
                break;
            case 3:
                playerObj.GetComponent<Image>().sprite = p_atkH2;
                break;
        }

        // Check results
        switch (result)
        {
            // Draw
            case 1:
                break;
            // Player wins
            case 2:

                enemyObj.GetComponent<Image>().sprite = e_dmg;
                enemyBigObj.GetComponent<Image>().sprite = e_dmg;
                enemyHealth -= 1;
                break;
            // Enemy wins
            case 3:
                playerObj.GetComponent<Image>().sprite = p_dmg;
                playerHealth -= 1;
                break;
        }

        // Update Enemy healthBar
        enemyHealthBar.value = enemyHealth;

        // Update Player Hearts
        switch (playerHealth)
        {
            case 0:
                playerHeart1.sprite = emptyHeart;
                playerHeart2.sprite = emptyHeart;
                playerHeart3.sprite = emptyHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 1:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = emptyHeart;
                playerHeart3.sprite = emptyHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 2:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = emptyHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 3:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = fullHeart;
                playerHeart4.sprite = emptyHeart;
                break;
            case 4:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = fullHeart;
                playerHeart4.sprite = fullHeart;
                break;
            default:
                playerHeart1.sprite = fullHeart;
                playerHeart2.sprite = fullHeart;
                playerHeart3.sprite = fullHeart;
                playerHeart4.sprite = fullHeart;
                break;
        }

        // Set final sprites for Dead characters
        if (enemyHealth <= 0)
        {
            enemyObj.GetComponent<Image>().sprite = e_dead;
            enemyBigObj.GetComponent<Image>().sprite = e_dead;
        }
        if (playerHealth <= 0)
        {
            playerObj.GetComponent<Image>().sprite = p_dead;
        }

        // Leaves the result on screen for 1.5 s before the next step.
        yield return new WaitForSeconds(1.5f);

        // Check for Win/Lose
        if (enemyHealth <= 0)
        {
            StartCoroutine("PlayerNextEnemy");
        }
        else if (playerHealth <= 0)
        {
            StartCoroutine("PlayerLose");
        }
        else
        {
            ResetRound();
        }

    }

    /// <summary>
    /// Starts the next round of the same stage. It unlocks input, restarts both idle loops, clears
    /// the player's choice and button highlights, and schedules the next attack.
    /// </summary>
    public void ResetRound()
    {
        // Stops every coroutine on this component, including the idle loops still running by name,
        // so the loops started below are the only ones.
        StopAllCoroutines();

        atkResolving = false;
        StartCoroutine("EnemyIdle1");
        StartCoroutine("PlayerIdle1");

        playerAtk = 0;
        playerAtacking = false;
        enemyAtacking = false;

        // Reset Player buttons
        btnAtkLow.GetComponent<Image>().sprite = pButL1;
        btnAtkMed.GetComponent<Image>().sprite = pButM1;
        btnAtkHigh.GetComponent<Image>().sprite = pButH1;

        StartCoroutine("NextRound");
    }

    /// <summary>
    /// Waits a random 2 to 7 seconds, so the player cannot time the next attack. It then freezes
    /// the enemy idle loop and starts the telegraph.
    /// </summary>
    IEnumerator NextRound()
    {
        float time = Random.Range(2f, 7f);
        yield return new WaitForSeconds(time);
        StopCoroutine("EnemyIdle1");
        StopCoroutine("EnemyIdle2");
        StartCoroutine("NextEnemyAtk");
    }

    /// <summary>
    /// Pays coinReward, then either finishes the run after the twelfth enemy or shows the map while
    /// the next stage loads. In the second case, the arena returns after 5 s and RoundStart runs.
    /// </summary>
    IEnumerator PlayerNextEnemy()
    {
        totalCoins += coinReward;
        coinsText.text = totalCoins.ToString();

        enemyId += 1;

        // Once enemyId passes PISCESID, all twelve stages are cleared. The map animator's
        // "playerWin" flag is set and PlayerWin takes over.
        if (enemyId > PISCESID)
        {
            SavePlayer();
            mapaZodiaco.transform.SetAsLastSibling();
            mapaAnimator.SetBool("playerWin", true);
            StartCoroutine("PlayerWin");
        }
        else
        {
            // CreateEnemy runs while the map covers the arena, so the next fight is already set up
            // when the arena is raised 5 s later.
            mapaZodiaco.transform.SetAsLastSibling();
            mapaAnimator.SetInteger("enemyID", enemyId);
            CreateEnemy(enemyId);
            StartCoroutine("GibMoney");
            yield return new WaitForSeconds(5);
            arena.transform.SetAsLastSibling();
            StartCoroutine("RoundStart");
        }
    }

    /// <summary>
    /// After 2 s, shows the win screen, adds winReward, saves, and returns to the "Game" scene 5 s
    /// later. This second save includes the bonus that the save in PlayerNextEnemy did not.
    /// </summary>
    IEnumerator PlayerWin()
    {
        yield return new WaitForSeconds(2);
        playerWonScreen.SetActive(true);
        playerWonScreen.transform.SetAsLastSibling();
        totalCoins += winReward;
        coinsText.text = totalCoins.ToString();
        SavePlayer();
        yield return new WaitForSeconds(5);
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Shows a coin message with coinReward and the translated MSGMENU_COINDESC text, raises
    /// messageMenu, and sets SendTextMessage.closeCoinMSG after 3 seconds.
    /// </summary>
    IEnumerator GibMoney()
    {
        SendTextMessage.CoinsMessage(TinyLocalization.LocalizationManager.GetTranslation("MSGMENU_COINDESC").ToString(), coinReward, 1);
        messageMenu.transform.SetAsLastSibling();
        yield return new WaitForSeconds(3f);
        SendTextMessage.closeCoinMSG = true;
    }

    /// <summary>
    /// Saves the coins earned so far, leaves the dead sprite on screen for 5 s, then loads "Game".
    /// No winReward is added on a loss.
    /// </summary>
    IEnumerator PlayerLose()
    {
        SavePlayer();
        yield return new WaitForSeconds(5);
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Saves the coins earned so far and leaves for "Game" at once, without waiting for any running
    /// coroutine.
    /// </summary>
    public void QuitGame()
    {
        SavePlayer();
        SceneManager.LoadScene("Game");
    }

    /// <summary>
    /// Only the coin balance is copied into the loaded save. The other fields of pData are written
    /// back as they were loaded in Awake.
    /// </summary>
    public void SavePlayer()
    {
        pData.pCoins = totalCoins;
        SaveData.SavePData(pData);
    }
}
