/*
 * Builds one static catalogue of card definitions for a Unity scene. When the component wakes, it
 * records itself as the shared instance and fills a dictionary with one CardsClass per card. Every
 * entry is made the same way: a running counter becomes a three-digit card number, which is paired
 * with a group number; a sprite is loaded from Resources by a path built from both; the card is
 * then added under its own cardID. Other code reads the catalogue through the static dictionary,
 * so it is filled only after some CardsDictionary has run Awake or CreateCardList has been called.
 */
using UnityEngine;
using System.Collections.Generic;
using TinyLocalization;

/// <summary>
/// MonoBehaviour that owns the card catalogue. Its instance fields are scratch variables rewritten
/// for every entry while CreateCardList runs, and they hold no meaning between calls. The results
/// that matter are the static cardsList and Instance.
/// </summary>
public class CardsDictionary : MonoBehaviour {
    /// <summary>
    /// Shared by all instances because it is static. It starts empty and is replaced, not cleared,
    /// by CreateCardList. Any code that kept a reference to an earlier dictionary keeps seeing the
    /// old contents after a rebuild. Keys come from each card's cardID, not from the counter used
    /// while building.
    /// </summary>
    public static Dictionary<int, CardsClass> cardsList = new Dictionary<int, CardsClass>();
    
    /// <summary>
    /// Assigned in Awake. If several CardsDictionary components exist, it points to whichever woke
    /// last, and each of them has rebuilt cardsList in turn.
    /// </summary>
    public static CardsDictionary Instance;

    /// <summary>
    /// Holds the card most recently built in CreateCardList. It is read only between its
    /// construction and the Add that follows, so its value after the method ends is simply the last
    /// entry.
    /// </summary>
    CardsClass c1;
    /// <summary>
    /// Three-digit string made from the running counter plus one. For example, counter 0 gives
    /// "001" and counter 158 gives "159". The D3 format pads to at least three digits, so a counter
    /// past 998 would give four digits.
    /// </summary>
    string cardNumber;
    /// <summary>
    /// Current group number. It serves twice: as the fifth constructor argument, and as the
    /// two-digit prefix of the sprite path through D2. So 1 becomes "01" and 14 stays "14".
    /// </summary>
    int cardGroup;
    /// <summary>
    /// Counter used only in the final block. It starts at 1 there and takes the place of cardNumber
    /// in the sprite path, while cardNumber keeps counting from the main run.
    /// </summary>
    int lendarioNumber;
    string cardSprite;

    /// <summary>
    /// Group values passed for the final block of cards. 98 goes to every entry in that block
    /// except Gatódia, which gets 99. Elsewhere, 99 is also written directly for the PLANETCAT and
    /// Gatos Band entries.
    /// </summary>
    int specialLendarioGet = 98, specialLendario = 99;

    /// <summary>
    /// Unity calls Awake when the object is created. For objects loaded with a scene, every Awake
    /// runs before any Start, so other scripts can read cardsList from their own Start.
    /// </summary>
    void Awake () {
        // Instance is set before the list is built. If CreateCardList throws partway, for example
        // on a duplicate cardID, Instance still points here while cardsList holds only the entries
        // added before the failure.
        Instance = this;
        CreateCardList();
    }

    void Start () {
    }

    /// <summary>
    /// Rebuilds the whole catalogue from scratch in a fixed order. Translated names are fetched
    /// from LocalizationManager at call time, so calling this again picks up the current language.
    /// Sprites are loaded again with Resources.Load, which returns null for a path that does not
    /// exist rather than throwing.
    /// </summary>
    public void CreateCardList() 
    {
        // A fresh dictionary is created instead of clearing the old one. A repeated call therefore
        // cannot collide with keys left from the previous build, and references handed out earlier
        // are left untouched.
        cardsList = new Dictionary<int, CardsClass>();
        // Running index, passed as the second constructor argument and used to make cardNumber. It
        // is never reset between groups, so numbering runs continuously through the whole list,
        // from 0 for the first card to 168 for the last. It ends at 169.
        int a = 0;
        
        // Group 1 holds eight cards, with counter values 0 to 7 and card numbers "001" to "008".
        cardGroup = 1;
        // The counter is 0 here, so cardNumber becomes "001".
        cardNumber = (a + 1).ToString("D3");
        // The name comes from a translation key. The fourth argument is 1 here, and across all
        // entries it ranges from 1 to 5. The sprite path joins group "01" and number "001" with no
        // separator into "CardsSprites/01001".
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_CPIRATA").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        // Dictionary.Add throws ArgumentException when the key is already present. That would stop
        // the method here and leave every later card out of the catalogue.
        cardsList.Add(c1.cardID, c1);
        // The increment has to come after Add and before the next cardNumber is formatted. Moving
        // it would make two entries share a counter value and a sprite path.
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_NAVIO").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_MARUJO").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        // The fourth argument is 4 here. Within group 1 the values range from 1 to 4.
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_DAVYJONES").ToString(), a, cardNumber, 4, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_BARBABRANCA").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_BARBANEGRA").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_SEREIA").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_AHAB").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 2 begins with the counter at 8. The first card number is "009" and its sprite is
        // "CardsSprites/02009". The group has five cards, counter values 8 to 12.
        cardGroup = 2;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_FIRECAT").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_WATERCAT").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_EARTHCAT").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_WINDCAT").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        // The fourth argument is 4, the highest value in group 2. The counter is 12, so the sprite
        // path is "CardsSprites/02013".
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HEARTCAT").ToString(), a, cardNumber, 4, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        
        // A single card sits in group 99 between groups 2 and 3. With the counter at 13, its
        // sprite path is "CardsSprites/99014".
        cardGroup = 99;
        cardNumber = (a + 1).ToString("D3");
        // The fourth argument is 5 here, the first use of that value in the list.
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_PLANETCAT").ToString(), a, cardNumber, 5, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        
        // Group 3 has twelve cards, counter values 14 to 25, card numbers "015" to "026". The
        // first sprite is "CardsSprites/03015". The card numbers do not restart at "001" in a new
        // group.
        cardGroup = 3;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ARIES").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_TAURUS").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_GEMINI").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_CANCER").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_LEO").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_VIRGO").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_LIBRA").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_SCORPIO").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_SAGITTARIUS").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_CAPRICORN").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_AQUARIUS").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_PISCES").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 4 has nine cards, counter values 26 to 34. Its first sprite path is
        // "CardsSprites/04027".
        cardGroup = 4;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ROSQUINHA").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HOTDOG").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_SORVETE").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HAMBURGUER").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_MACARRAO").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_BOLACHA").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_SUSHI").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ONIGUIRI").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_PUDIM").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        
        // Group 5 has eleven cards, counter values 35 to 45. Its first sprite path is
        // "CardsSprites/05036".
        cardGroup = 5;
        cardNumber = (a + 1).ToString("D3");
        // The fourth argument is 4 here. The rest of group 5 uses values 1 to 3.
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ZEUS").ToString(), a, cardNumber, 4, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_AFRODITE").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ATHENA").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ARES").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HADES").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_POSEIDON").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HERMES").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HERCULES").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HIDRA").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_MEDUSA").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_MINOTAURO").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        
        // Group 6 has eight cards, counter values 46 to 53. Its first sprite path is
        // "CardsSprites/06047".
        cardGroup = 6;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_THOR").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ODIN").ToString(), a, cardNumber, 4, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_LOKI").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_HEIMDALL").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_FENRIR").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_NIDHOGG").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_VALQUIRIA").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_VIKING").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 7 has eight cards, counter values 54 to 61. Its first sprite path is
        // "CardsSprites/07055".
        cardGroup = 7;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_MUMIA").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ANUBIS").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_RA").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ISIS").ToString(), a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_OSIRIS").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_FARAO").ToString(), a, cardNumber, 3, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_ESFINGE").ToString(), a, cardNumber, 2, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass(LocalizationManager.GetTranslation("CARD_PIRAMIDE").ToString(), a, cardNumber, 4, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        
        // Group 8 has fifteen cards, counter values 62 to 76. From this group on, the fourth
        // argument is 1 for every card except the three given 5: Gatos Band, MegaGato and the
        // final block.
        cardGroup = 8;
        cardNumber = (a + 1).ToString("D3");
        // From here on, names are written directly as Portuguese strings instead of translation
        // keys. These cards keep the same name whatever language LocalizationManager is set to.
        // The sprite path for this first one is "CardsSprites/08063".
        c1 = new CardsClass("Astronauta", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Médico", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Advogado", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Enfermeiro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Espião", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Assalariado", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Jogador de E-Sports", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Ator", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Motoboy", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Pizzaiolo", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Estilista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Jornalista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Youtuber", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Soldado", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("General", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 9 has eleven cards at counter values 77 to 87, plus one more passed a different
        // group value. Its first sprite path is "CardsSprites/09078".
        cardGroup = 9;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Vocalista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Baterista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Guitarrista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Baixista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Pianista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Violinista", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gathoven", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Hendrix", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gatelvis", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gatonna", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Jackson", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        // The group argument is written as 99, but cardGroup is still 9, and the sprite path uses
        // cardGroup. With the counter at 88, the card is recorded under group 99 while its sprite
        // loads from "CardsSprites/09089".
        c1 = new CardsClass("Gatos Band", a, cardNumber, 5, 99, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 10 has fourteen cards, counter values 89 to 102. Its first sprite path is
        // "CardsSprites/10090".
        cardGroup = 10;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Roqueiro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Funkeiro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Olodum", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("KPOP", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Idol", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Reggae", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Emo", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Hippie", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Disco", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gótico", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Punk", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Steampunk", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Cybergótico", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Otaku", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 11 has fifteen cards, counter values 103 to 117. Its first sprite path is
        // "CardsSprites/11104".
        cardGroup = 11;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gaúcho", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Baiano", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Nordestino", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Mexicano", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Russo", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Australiano", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Indiano", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Japonês", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Chinês", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Italiano", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Francês", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Alemão", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Suiço", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Americano", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Esquimó", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 12 has twenty-three cards, counter values 118 to 140, the largest group in the
        // list. Its first sprite path is "CardsSprites/12119".
        cardGroup = 12;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Cavaleiro de Bronze", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Cavaleiro de Prata", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Cavaleiro de Ouro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Mestre", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Samurai", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Veterano de Guerra", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gatominador", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Bruxo", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato do Soco", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Escolar F", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Escolar M", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Tsundere", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Yandere", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Isaac", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Caçador de Demônios", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Ex-SOLDADO", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Anjo de Uma Asa", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Bizarro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Negro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Caveira", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Olhos Azuis", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Olhos Negros", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Gato Time Épico", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 13 has thirteen cards, counter values 141 to 153. Its first sprite path is
        // "CardsSprites/13142".
        cardGroup = 13;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Elfo", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Anão", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Mago", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Guerreiro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Orc", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Goblin", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Troll", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Necromante", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Cavaleiro Negro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Arqueiro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Ladino", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Curandeiro", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Dragão", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // Group 14 has five cards, counter values 154 to 158. Its first sprite path is
        // "CardsSprites/14155". cardGroup stays at 14 for the rest of the method, because the
        // final block never changes it.
        cardGroup = 14;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Guarda Azul", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Guarda Rosa", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Guarda Amarelo", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        c1 = new CardsClass("Guarda Vermelho", a, cardNumber, 1, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;
        cardNumber = (a + 1).ToString("D3");
        // The fourth argument is 5, but unlike the other cards with that value, this one keeps its
        // real group number, 14. With the counter at 158, its sprite path is "CardsSprites/14159".
        c1 = new CardsClass("MegaGato", a, cardNumber, 5, cardGroup, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + cardNumber));
        cardsList.Add(c1.cardID, c1);
        a++;

        // The final block restarts a separate sprite counter at 1, but keeps counting cardNumber
        // and the main counter. Its sprites therefore come from paths "CardsSprites/14001" to
        // "CardsSprites/14010", which do not overlap the group 14 paths ending in 155 to 159.
        lendarioNumber = 1;
        // The counter is 159 here, so cardNumber continues to "160" even though the sprite uses
        // lendarioNumber.
        cardNumber = (a + 1).ToString("D3");
        // The group argument is specialLendarioGet, 98, while the sprite prefix is still
        // cardGroup, "14". For this first entry the path is "CardsSprites/14001".
        c1 = new CardsClass("Perna Esquerda", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        // Both counters move on together. After this line the counter is 160 and lendarioNumber is
        // 2, which give card number "161" and sprite suffix "002" for the next entry.
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // The counter is 160, so the card number is "161" and the sprite is "CardsSprites/14002".
        c1 = new CardsClass("Perna Direita", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;
        
        cardNumber = (a + 1).ToString("D3");
        // The counter is 161, so the card number is "162" and the sprite is "CardsSprites/14003".
        c1 = new CardsClass("Braço Esquerdo", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // The counter is 162, so the card number is "163" and the sprite is "CardsSprites/14004".
        c1 = new CardsClass("Braço Direito", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // The counter is 163, so the card number is "164" and the sprite is "CardsSprites/14005".
        c1 = new CardsClass("Cabeça do Gatódia", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // This is the only entry in the block that gets specialLendario, 99, as its group. The
        // counter is 164, so the card number is "165" and the sprite is "CardsSprites/14006".
        c1 = new CardsClass("Gatódia", a, cardNumber, 5, specialLendario, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // The group goes back to 98 for the remaining entries. The counter is 165, so the card
        // number is "166" and the sprite is "CardsSprites/14007".
        c1 = new CardsClass("Jesus", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // The counter is 166, so the card number is "167" and the sprite is "CardsSprites/14008".
        c1 = new CardsClass("Buddha", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // The counter is 167, so the card number is "168" and the sprite is "CardsSprites/14009".
        c1 = new CardsClass("Gato Lado Negro", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        a++;
        lendarioNumber++;

        cardNumber = (a + 1).ToString("D3");
        // Last entry: the counter is 168, the card number "169" and the sprite
        // "CardsSprites/14010". If every card reports a distinct cardID, the dictionary now holds
        // 169 entries.
        c1 = new CardsClass("O Um Gato", a, cardNumber, 5, specialLendarioGet, Resources.Load<Sprite>("CardsSprites/" + cardGroup.ToString("D2") + "" + lendarioNumber.ToString("D3")));
        cardsList.Add(c1.cardID, c1);
        // The counter ends at 169 and lendarioNumber at 11. Both values are left unused, and the
        // next call to CreateCardList resets both counters before the first entry.
        a++;
        lendarioNumber++;
    }

}
