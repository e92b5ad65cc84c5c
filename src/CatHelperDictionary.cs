using System.Linq;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the helper cat table once per Awake, giving each of the catTotal cats a distinct random
/// name and its numbered sprites.
/// </summary>
public class CatHelperDictionary : MonoBehaviour
{
    /// <summary>
    /// Keyed by id 0 to catTotal-1; reassigned in Awake, so other scripts must read it after this
    /// Awake has run.
    /// </summary>
    public static Dictionary<int, CatHelperclass> catHelperList = new Dictionary<int, CatHelperclass>(); //dictionary for all cats

    private CatHelperclass c1; // aux cat objects
    private int aux;// random number for choosing a Name
    private int id;
    private int catNumber;
    private int spriteNumber;
    private int catTotal = 8; //Quantity of cats
    private string cName;//aux string for the Name

    private string cSprite;//aux string for the cat's Sprite

    private Sprite cSleep;//aux Sprite for the cat's sleeping Sprite

    private Sprite cHead;//aux Sprite for the cat's head Sprite in the story tab

    /// <summary>
    /// Must hold at least catTotal names, since each draw removes one; 45 names leave room for 8
    /// cats.
    /// </summary>
    private string[] gNames = { "Wesley",
                                "Wayne",
                                "Cory",
                                "Shona",
                                "Candis",
                                "Dori",
                                "Dianna",
                                "Darrick",
                                "Portia",
                                "Edmund",
                                "Imogene",
                                "Mina",
                                "Alden",
                                "Deanna",
                                "Raguel",
                                "Pierre",
                                "Joane",
                                "Phyliss",
                                "Ruthanne",
                                "Elisa",
                                "Arleen",
                                "Marsha",
                                "Theressa",
                                "Aleshia",
                                "Mercy",
                                "Malorie",
                                "Vincenza",
                                "Fatimah",
                                "Willa",
                                "Marni",
                                "Porter",
                                "Avis",
                                "Alyce",
                                "Donnetta",
                                "Luella",
                                "Bao",
                                "Ariel",
                                "Shiloh",
                                "Twana",
                                "Randolph",
                                "Stephenie",
                                "Livia",
                                "Angelica",
                                "Prince",
                                "Tina" };//generic Names for the cats

    private List<string> genericNames = new List<string>();
    

    private void Awake()
    {
        catHelperList = new Dictionary<int, CatHelperclass>();
        // A fresh copy each Awake, so removing drawn names never shrinks gNames itself.
        genericNames = gNames.ToList();
        id = 0;
        catNumber = 1;
        // id starts at 0 for the dictionary key while catNumber starts at 1 for the sprite file
        // suffix, so cat id 0 uses catSleep1, CatHead1 and cathelper1.
        for (int x = 0; x < catTotal; x++)
        {
            //Generate a random Name from the list and removes it from the list
            aux = Random.Range(0, genericNames.Count);
            cName = genericNames[aux];
            // Removing the drawn name guarantees no two cats share a name in one run.
            genericNames.RemoveAt(aux);

            //Load both sleeping and head sprites
            cSleep = Resources.Load<Sprite>("CatHelpers/CatSleep/catSleep"+ catNumber);
            // Resources.Load returns null if the asset path is missing, so every catNumber from 1
            // to catTotal needs all three sprites.
            cHead = Resources.Load<Sprite>("CatHelpers/Heads/CatHead" + catNumber);

            //Adds the cat in the dictionary
            c1 = new CatHelperclass(id, cName,Resources.Load<Sprite>("CatHelpers/cathelper"+ catNumber), cSleep,cHead);
            // Add throws on a duplicate key, which cannot happen here because id increases by one
            // each pass and the dictionary is new.
            catHelperList.Add(id, c1);

            id++;
            catNumber++;
        }

    }
}
