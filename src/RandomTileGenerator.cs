/*
 * Deals letter tiles from one shared static bag. populateTileList fills the bag as a list of
 * letter names in fixed counts. Each draw picks a random index, removes that entry and counts it
 * in numberOfTiles. The bag is rebuilt when that count reaches the bag size or the list is empty.
 * A drawn letter becomes a tile by loading the Resources prefab with the same name. Letter scores
 * live in a second table, built on the first refill.
 */
using UnityEngine;
using System.Collections.Generic;



public class RandomTileGenerator : MonoBehaviour {
	private int tileRatio;
	private static List<string> tileList;
	/// <summary>
	/// Placeholder count; populateTileList overwrites it with the real bag size, 180 with the
	/// counts below.
	/// </summary>
	private static int totalNumberOfTiles = 181;
	private bool isProblemTileInPlay;
	private Random random;
	private static Dictionary<char, int> tileValues;
    private static Dictionary<char, int> tileFreq;
	private static int numberOfTiles;

    /// <summary>
    /// Y is not listed, so every draw treats it as a consonant.
    /// </summary>
    static HashSet<string> vowels = new HashSet<string>
    {
        {"A"},
        {"E"},
        {"I"},
        {"O"},
        {"U"}
    };

	/// <summary>
	/// A new list is made before populateTileList fills it. numberOfTiles goes back to 0, so tile
	/// names restart their count with each bag.
	/// </summary>
	private static void RefillBagOfTiles(){
		tileList = new List<string>();
		numberOfTiles = 0;
		populateTileList();
        if (tileValues == null)
        {
            setTileValues();
        }
	}

    private static GameObject GetInitializedTileObject(string letter){
        GameObject tileObj =  Instantiate(Resources.Load(letter, typeof(GameObject))) as GameObject;
        Vector3 scale = new Vector3(.29f, .29f, 1.0f);
        tileObj.transform.localScale = scale;
        // Names start with "PlayerTile", which TiledGameInstance checks on click, and end with the
        // letter, which WordRow.getTileLetter reads back. Example: an R taken as the fifth draw
        // from a bag is named "PlayerTile5R".
        tileObj.name = "PlayerTile" + numberOfTiles + letter;
        return tileObj;
    }

	public static GameObject GetConsonantTile(){
		if(numberOfTiles >= totalNumberOfTiles || tileList== null || tileList.Count == 0){
			RefillBagOfTiles();
		}

		// Random.Range with ints excludes its upper bound. Every draw removes one entry and adds
		// one to numberOfTiles, so total minus drawn equals the list length. Example: after 30
		// draws from 180, the index is picked from 0 to 149.
		int index = UnityEngine.Random.Range(0, totalNumberOfTiles - numberOfTiles);
		string letter = tileList[index];
		tileList.RemoveAt(index);
		numberOfTiles++;

        // Vowels drawn while looking for a consonant are thrown away, not returned, so they leave
        // the bag for this round; if the bag runs out, the search goes on in a new one.
        while(vowels.Contains(letter)){
            if(numberOfTiles >= totalNumberOfTiles || tileList== null || tileList.Count == 0){
                RefillBagOfTiles();
            }
            index = UnityEngine.Random.Range(0, totalNumberOfTiles - numberOfTiles);
            letter = tileList[index];
            tileList.RemoveAt(index);
            numberOfTiles++;
        }

        return GetInitializedTileObject(letter);
	}

    public static GameObject GetVowelTile(){
        if(numberOfTiles >= totalNumberOfTiles || tileList== null || tileList.Count == 0){
            RefillBagOfTiles();
        }

        int index = UnityEngine.Random.Range(0, totalNumberOfTiles - numberOfTiles);
        string letter = tileList[index];
        tileList.RemoveAt(index);
        numberOfTiles++;

        // Consonants drawn while looking for a vowel are discarded, which empties the bag faster;
        // if the bag runs out, the search goes on in a new one.
        while(!vowels.Contains(letter)){
            if(numberOfTiles >= totalNumberOfTiles || tileList== null || tileList.Count == 0){
                RefillBagOfTiles();
            }
            index = UnityEngine.Random.Range(0, totalNumberOfTiles - numberOfTiles);
            letter = tileList[index];
            tileList.RemoveAt(index);
            numberOfTiles++;
        }

        return GetInitializedTileObject(letter);
    }

    public static GameObject getTile()
    {
        // Takes any letter, with no vowel or consonant preference.
        if (numberOfTiles >= totalNumberOfTiles || tileList == null || tileList.Count == 0)
        {
            RefillBagOfTiles();
        }

        int index = UnityEngine.Random.Range(0, totalNumberOfTiles - numberOfTiles);
        string letter = tileList[index];
        tileList.RemoveAt(index);

        GameObject tileObj = Instantiate(Resources.Load(letter, typeof(GameObject))) as GameObject;
        Vector3 scale = new Vector3(.29f, .29f, 1.0f);
        tileObj.transform.localScale = scale;
        // As in the other draws, the counter is incremented before naming.
        numberOfTiles++;
        tileObj.name = "PlayerTile" + numberOfTiles + letter;
        return tileObj;
    }

    void Start () {
        // Fills the bag and, on the first fill, the value table that getTileValue reads.
        RefillBagOfTiles();
	}

	private static void setTileValues(){
		// The table is built in a local and assigned to the static field only at the end. Scores
		// run from 1 for common letters to 12 for X, Q and Z.
		Dictionary<char, int> tileValues = new Dictionary<char, int>();
		tileValues.Add('A', 1);
		tileValues.Add('E', 1);
		tileValues.Add('I', 1);
		tileValues.Add('O', 1);
		tileValues.Add('U', 1);
		tileValues.Add('L', 1);
		tileValues.Add('N', 1);
		tileValues.Add('S', 1);
		tileValues.Add('T', 1);
		tileValues.Add('R', 1);
		tileValues.Add('D', 2);
		tileValues.Add('G', 2);
		tileValues.Add('B', 3);
		tileValues.Add('C', 3);
		tileValues.Add('M', 3);
		tileValues.Add('P', 3);
		tileValues.Add('F', 4);
		tileValues.Add('H', 4);
		tileValues.Add('V', 5);
		tileValues.Add('W', 5);
		tileValues.Add('Y', 5);
		tileValues.Add('K', 7);
		tileValues.Add('J', 8);
		tileValues.Add('X', 12);
		tileValues.Add('Q', 12);
		tileValues.Add('Z', 12);
        RandomTileGenerator.tileValues = tileValues;

	}


     private static void populateTileList(){
    	tileList.Clear();
    	// Counts grow from the rarest letters up to E. Vowels are 74 of the 180: U 8, O 14, A 16,
    	// I 16, E 20.
    	for(int i=0; i < 1; i++){
    		tileList.Add("X");
    		tileList.Add("Z");
    		tileList.Add("Q");
    	}
    	for(int i=0; i < 2; i++){
    		tileList.Add("J");
    		tileList.Add("K");
    	}
    	for(int i=0; i < 3; i++){
    		tileList.Add("V");
    		tileList.Add("Y");
    		tileList.Add("W");
    	}
    	for(int i=0; i < 4; i++){
    		tileList.Add("B");
    		tileList.Add("C");
    		tileList.Add("M");
    		tileList.Add("P");
    		tileList.Add("F");
    		tileList.Add("H");
    	}
    	for(int i=0; i < 6; i++){
    		tileList.Add("G");
    	}
    	for(int i=0; i < 8; i++){
    		tileList.Add("L");
    		tileList.Add("S");
    		tileList.Add("U");
    		tileList.Add("D");
    	}
    	for(int i=0; i < 12; i++){
    		tileList.Add("N");
    		tileList.Add("R");
    		tileList.Add("T");
    	}
    	for(int i=0; i < 14; i++){
    		tileList.Add("O");
    	}
    	for(int i=0; i < 16; i++){
    		tileList.Add("A");
    		tileList.Add("I");
    	} 
    	for(int i=0; i < 20; i++){
    		tileList.Add("E");
    	}  

        totalNumberOfTiles = tileList.Count;

    }

    public static int getTileValue(char tileLetter){
        Debug.Log(tileLetter);
        int value;
        // TryGetValue leaves 0 for a character not in the table, such as a lowercase letter. It
        // depends on a refill having built the table first.
        tileValues.TryGetValue(tileLetter, out value);
        return value;
    }



    // Update is called once per frame
    void Update () {
	
	    
	
    }
}
