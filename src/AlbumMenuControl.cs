/*
 * Builds a paged 3-by-3 album of card tiles from CardsDictionary.cardsList and the player's
 * PlayerData, listing either all known cards or only the owned ones. Start caches the container
 * size and does the first build. Update refreshes the page label every frame and rebuilds whenever
 * the static updateAlbum flag is set, so other code can ask for a redraw by setting it. PagePlus,
 * PageMinus and CollectedCardsToggle change the page or the mode and then rebuild. Each rebuild
 * first destroys every object tagged AlbumCard, then instantiates the tiles for the current page.
 */
using System.Collections.Generic;
using System.Dynamic;
using UnityEngine;
using UnityEngine.UI;

public class AlbumMenuControl : MonoBehaviour
{
    public GameObject cardPrefab;
    public GameObject setaRight, setaLeft;
    GameObject cardContainer;
    /// <summary>
    /// Static, so the page is kept when this component is recreated and is shared with any code
    /// that reads it. Pages are numbered from 1.
    /// </summary>
    public static int albumCurrentPage = 1;
    /// <summary>
    /// Only a starting value: UpdateAlbumView overwrites it with the count for the current mode
    /// before the paging math uses it.
    /// </summary>
    int totalCards = 103;
    /// <summary>
    /// Nine tiles per page, laid out as three columns by three rows. The %3 column and row steps
    /// below depend on this.
    /// </summary>
    int cardsPerPage = 9;
    int totalPages;

    float cardContainerWidth, cardContainerHeight;
    /// <summary>
    /// Other code sets this to ask for a rebuild on the next Update, and UpdateAlbumView clears it.
    /// </summary>
    public static bool updateAlbum;
    Text pageText;
    public Toggle collectedCards;
    /// <summary>
    /// True while only owned cards are listed. CollectedCardsToggle switches it.
    /// </summary>
    bool showPCardsOnly;

    PlayerData player;

    // Start is called before the first frame update
    void Start()
    { 
        player = GameObject.Find("PlayerData").gameObject.GetComponent<PlayerData>();
        pageText = transform.Find("TextPage").GetComponent<Text>();
        setaLeft.SetActive(false);
        cardContainer = transform.Find("CardContainer").gameObject;
        // The container size is read only once, here. The grid spacing is derived from it, so a
        // later resize of the container is not picked up.
        cardContainerWidth = cardContainer.GetComponent<RectTransform>().sizeDelta.x; 
        cardContainerHeight = cardContainer.GetComponent<RectTransform>().sizeDelta.y; 
        UpdateAlbumView();
    }

    // Update is called once per frame
    void Update()
    {
        pageText.text = albumCurrentPage.ToString() + "/" + totalPages.ToString();
        if(updateAlbum){
            UpdateAlbumView();
        }

        //desativa seletor se a carta estiver no modo grande
        if(CardView.cardBigView){
            // While a card is shown enlarged the toggle is disabled. PagePlus and PageMinus also
            // do nothing in that state.
            collectedCards.interactable = false;
        } else {
            collectedCards.interactable = true;
        }
    }

    public void UpdateAlbumView(){
        updateAlbum = false;
        // Old tiles are found by tag, so the prefab must carry the AlbumCard tag or the previous
        // page stays on screen.
        ClearAlbumView();       

        //cria lista ordenada com os IDs originais das cartas, sem as cartas especiais que o player nao tem
        List<int> cards = new List<int>();
        foreach (CardsClass card in CardsDictionary.cardsList.Values)
        {
            // Cards of rarity 5 or higher are listed only when the player owns them. Lower
            // rarities are always listed, owned or not, and unowned ones are drawn as placeholders
            // further down.
            if(card.cardRarity>=5){
                if(player.PlayerCards.ContainsKey(card.cardID)){
                    cards.Add(card.cardID);
                }
            } else {
                cards.Add(card.cardID);
            }           
        }
        cards.Sort();


        //CONFIGURAÇÃO DE TOTAL DE CARTAS E TOTAL DE PAGINAS
        //cria lista ordenada com os IDs das cartas que o player tem
        List<int> pcards = new List<int>(player.PlayerCards.Keys);
        pcards.Sort();

        if(showPCardsOnly){
            if(pcards.Count>0){
                totalCards = pcards.Count;
            } else {
               // With no owned cards the count is forced to 1, so the page math yields one empty
               // page instead of zero pages.
               totalCards = 1; 
            }       
        } else {
            totalCards = cards.Count;
        }
        // Ceiling division. For example, 103 cards gives 103/9 = 11 full pages plus a remainder of
        // 4, so 12 pages.
        totalPages = totalCards/cardsPerPage;
        if(totalCards%cardsPerPage>0){   
            totalPages++;
        }
        if(albumCurrentPage==1){
            setaLeft.SetActive(false);
        } else {
            setaLeft.SetActive(true);
        }
        // With totalPages equal to 1, both arrows end up hidden.
        if(albumCurrentPage==totalPages){
            setaRight.SetActive(false);
        } else {
            setaRight.SetActive(true);
        }

        //espaçamento entre as cartas
        float cardSpaceY = cardPrefab.GetComponent<RectTransform>().sizeDelta.y;
        // Columns sit one third of the container width apart, at -cardSpaceX, 0 and +cardSpaceX.
        float cardSpaceX = cardContainerWidth/3;

        //TAMANHO DAS CARTAS AAJUSTADO DE FORMA DINAMICA PARA CELULARES DE TELAS DIFERENTES

        float lineY = (cardContainerHeight-(cardContainerHeight/2)-(cardSpaceY/2)),
            lineX = 0;
        // posY is the y of the current row. It starts at half the container height minus half a
        // card height and moves down after every third tile.
        float posY = lineY;

        int curAlbum = 0;

        // Despite the names, finalIndex is the first index on the page and startIndex is one past
        // the last. The loops run from finalIndex to startIndex-1, so page 2 covers indices 9 to
        // 17.
        int startIndex = albumCurrentPage*cardsPerPage,
            finalIndex = startIndex - cardsPerPage;
        
        // The clamp keeps the last page in range. On page 12 of 103 cards, startIndex 108 becomes
        // 103, so indices 99 to 102 fill only four tiles.
        if(startIndex>totalCards){
            startIndex=totalCards;
        }

        //distribui cartas na visualizacao de album
        //mostrando apenas as cartas coletadas
        if(showPCardsOnly){
            startIndex = albumCurrentPage*cardsPerPage;
            finalIndex = startIndex - cardsPerPage;
            // The same clamp against the owned list. With no owned cards, startIndex becomes 0 and
            // finalIndex is 0, so nothing is drawn.
            if(startIndex>pcards.Count){
                startIndex=pcards.Count;
            }
            for (int pcardIndex = finalIndex; pcardIndex < startIndex; pcardIndex++)
            {
                int playerCard = pcards[pcardIndex];

                GameObject card = Instantiate(cardPrefab, cardContainer.transform);

                // Every page starts at a multiple of 9, so the list index modulo 3 also gives the
                // column within the page.
                switch (pcardIndex%3)
                {
                    case 0:
                        lineX = -cardSpaceX;
                        break;
                    case 1:
                        lineX = 0;
                        break;
                    case 2:
                        lineX = cardSpaceX;
                        break;
                    default:
                        lineX = 0;
                        break;
                }
                card.GetComponent<RectTransform>().anchoredPosition = new Vector2(lineX, posY);

                GameObject icon = card.transform.Find("CardImage").gameObject;
                GameObject name = card.transform.Find("CardName").gameObject;
                GameObject number = card.transform.Find("CardNumber").gameObject;
                GameObject frame = card.transform.Find("CardFrame").gameObject;

                icon.GetComponent<Image>().sprite = CardsDictionary.cardsList[playerCard].cardSprite;
                name.GetComponent<Text>().text = CardsDictionary.cardsList[playerCard].cardName;
                number.GetComponent<Text>().text = CardsDictionary.cardsList[playerCard].cardNumber;

                int cardRarity = CardsDictionary.cardsList[playerCard].cardRarity;

                if(player.PlayerCards.ContainsKey(playerCard)){
                    // The copies badge appears only for duplicates. A count of 1 leaves it hidden,
                    // and a count of 3 shows "3x".
                    if(player.PlayerCards[playerCard]>1){
                        GameObject copiesBG = card.transform.Find("CardCopiesBG").gameObject;
                        GameObject copiesNumber = card.transform.Find("CardCopiesNumber").gameObject;

                        copiesBG.SetActive(true);
                        copiesNumber.SetActive(true);
                        copiesNumber.GetComponent<Text>().text = player.PlayerCards[playerCard].ToString()+"x";
                    }             

                    // Only rarity 5 gets the legend frame. Every other value, including unexpected
                    // ones, gets the standard frame.
                    switch (cardRarity)
                    {
                        case 1:
                        frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                        break;
                        case 2:
                        frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                        break;
                        case 3:
                        frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                        break;
                        case 4:
                        frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                        break;
                        case 5:
                        frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2Legend");
                        break; 
                        default:
                        frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                        break;                                         
                    }
                } else {
                    //se nao for uma carta do player desativa icone e textos
                    //coloca carta preta
                    icon.SetActive(false);
                    name.SetActive(false);
                    number.SetActive(false);
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/CardBlack");             
                }

                if(pcardIndex>0){
                    if(pcardIndex %3==2 ){
                        // After the third tile of a row, y drops by one card height plus a gap of
                        // 1/80 of the container height.
                        posY = posY - cardSpaceY - (cardContainerHeight/80);
                    }
                }  
            }        
        } else {
        //distribui cartas normalmente
        //todas as cartas conhecidas     
        for (int cardIndex = finalIndex; cardIndex < startIndex; cardIndex++)
        {
            GameObject card = Instantiate(cardPrefab, cardContainer.transform);
            int cardID = cards[cardIndex];

            // In this mode the column comes from curAlbum, a counter that starts at 0 on each
            // rebuild, rather than from the list index.
            switch (curAlbum%3)
            {
                case 0:
                    lineX = -cardSpaceX;
                    break;
                case 1:
                    lineX = 0;
                    break;
                case 2:
                    lineX = cardSpaceX;
                    break;
                default:
                    lineX = 0;
                    break;
            }
            card.GetComponent<RectTransform>().anchoredPosition = new Vector2(lineX, posY);

            GameObject icon = card.transform.Find("CardImage").gameObject;
            GameObject name = card.transform.Find("CardName").gameObject;
            GameObject number = card.transform.Find("CardNumber").gameObject;
            GameObject frame = card.transform.Find("CardFrame").gameObject;

            icon.GetComponent<Image>().sprite = CardsDictionary.cardsList[cardID].cardSprite;
            name.GetComponent<Text>().text = CardsDictionary.cardsList[cardID].cardName;
            number.GetComponent<Text>().text = CardsDictionary.cardsList[cardID].cardNumber;

            int cardRarity = CardsDictionary.cardsList[cardID].cardRarity;
            // The card's group decides how an unowned card is hidden. If the player lacks that
            // pack, only the group number is shown; otherwise the card appears as a black
            // silhouette.
            int packGroup = CardsDictionary.cardsList[cardID].cardGroup;

            if(player.PlayerCards.ContainsKey(cardID)){
                if(player.PlayerCards[cardID]>1){
                    GameObject copiesBG = card.transform.Find("CardCopiesBG").gameObject;
                    GameObject copiesNumber = card.transform.Find("CardCopiesNumber").gameObject;

                    copiesBG.SetActive(true);
                    copiesNumber.SetActive(true);
                    copiesNumber.GetComponent<Text>().text = player.PlayerCards[cardID].ToString()+"x";
                }             

                // The same frame choice as in the collected-only loop: the legend frame for rarity
                // 5, the standard frame for anything else.
                switch (cardRarity)
                {
                    case 1:
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                    case 2:
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                    case 3:
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                    case 4:
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;
                    case 5:
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2Legend");
                    break; 
                    default:
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("CardsFrames/CardFrameV2");
                    break;                                         
                }
            } else {

                //se for carta Lendária nao mostra em cartas nao coletadas
                if(cardRarity==5){
                    Destroy(card);
                    continue;
                }

                //se o player não pegou as cartas desse grupo 
                //mostra apenas qual grupo/corrente ele deve completar para prosseguir
                //nessa corrente
                if(!player.PlayerPacks.Contains(packGroup)){
                    icon.SetActive(false);
                    number.SetActive(false);
                    name.SetActive(false);
                    GameObject chainNumber = card.transform.Find("CardChainNumber").gameObject;
                    chainNumber.SetActive(true);
                    chainNumber.GetComponent<Text>().text = packGroup.ToString();
                    Color normalColor = new Color32(229, 187, 64, 255);
                    Color epicColor = new Color32(229, 64, 87, 255);
                    Color uncommonColor = new Color32(47, 203, 58, 255);
                    Color rareColor = new Color32(63, 108, 231, 255);  
                    Color textColor = new Color();
                    // The chain number is coloured by group modulo 4. For example, group 6 gives
                    // 6%4 = 2 and the yellow normal colour, while group 8 gives 0 and the blue
                    // rare colour.
                    switch (packGroup%4)
                    {
                        case 0:
                            textColor = rareColor;
                            break;
                        case 1:
                            textColor = uncommonColor;
                            break;
                        case 2:
                            textColor = normalColor;
                            break;
                        case 3:
                            textColor = epicColor;
                            break;
                        default:
                            textColor = normalColor;
                            break;
                    }
                    chainNumber.GetComponent<Text>().color = textColor;
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/CardChain");             
                } else {
                    //se o player já pegou as cartas desse grupo 
                    //mostra a carta normalmente na cor preta para ele completar seu album
                    icon.SetActive(false);
                    number.SetActive(false);
                    frame.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/CardBlack");
                } 
            }

            // The row advances after the third, sixth and ninth kept tile. With nine tiles, the
            // rows sit at lineY, one step below it and two steps below it.
            if(curAlbum>0){
                if(curAlbum %3==2 ){
                    posY = posY - cardSpaceY - (cardContainerHeight/80);
                }
            }
            // The counter advances only for tiles that are kept. A tile destroyed by continue
            // leaves no gap, because the next tile takes its position.
            curAlbum++;
        }

        } 
    }
    //vai para proxima pagina
    public void PagePlus(){
        if(CardView.cardBigView){
            return;
        }
        albumCurrentPage++;
        // Clamped, so pressing past the last page just rebuilds the same page.
        if(albumCurrentPage>totalPages){ 
            albumCurrentPage = totalPages;
        }
        UpdateAlbumView();   
    }
    //volta uma pagina
    public void PageMinus(){
        if(CardView.cardBigView){
            return;
        }
        albumCurrentPage--;
        // Clamped at 1, so pressing back on the first page just rebuilds it.
        if(albumCurrentPage<1){
            albumCurrentPage = 1;
        }
        UpdateAlbumView(); 
    }

    public void ClearAlbumView(){
        // Destroy removes objects at the end of the frame. The old tiles therefore still exist
        // while UpdateAlbumView creates the new ones in the same call.
        GameObject[] albumCards = GameObject.FindGameObjectsWithTag("AlbumCard");
        foreach (GameObject item in albumCards)
        {
            Destroy(item);
        }
    }
    //ao clicar no toggle das cartas coletadas
    //mostra apenas cartas que o player já tem na página
    public void CollectedCardsToggle(){
        // The mode follows the opposite of isOn: off enters collected-only mode, and on returns to
        // all cards.
        if(!collectedCards.isOn){
            totalPages = player.PlayerCards.Count/cardsPerPage;
            if(player.PlayerCards.Count%cardsPerPage>0){   
                totalPages++;
            }
            // With no owned cards there is one empty page, and the right arrow is hidden.
            if(totalPages==0){
                totalPages=1;
                setaRight.SetActive(false);
            }
            showPCardsOnly = true;
            // Reset to page 1 so the current page lies within the owned page count.
            albumCurrentPage = 1;
            UpdateAlbumView();
        } else {
            // totalCards still holds the count from the last rebuild. UpdateAlbumView recomputes
            // it and totalPages for the full list right after this, and the current page is kept.
            totalPages = totalCards/cardsPerPage;
            if(totalCards%cardsPerPage>0){   
                totalPages++;
            }
            setaRight.SetActive(true);
            showPCardsOnly = false;
            UpdateAlbumView();
        }
    }
}
