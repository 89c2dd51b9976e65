/*
 * Manages the ten-slot word row. Tiles fill the first free slot. After a submission,
 * shiftTilesAfterSubmit keeps the word's last three letters in slots 0 to 2 as dimmed set tiles
 * and sets containsThreeTiles. From then on, a word is the selected set tiles in slot order,
 * followed by the tiles placed from slot 3 onward. numberOfAddedTiles counts tiles placed since
 * the last submit, so returnTiles can send exactly those back to the rack.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;

public class WordRow : MonoBehaviour {
    private bool[] positionEmpty;
    private Vector3[] vectorPositions;
    private GameObject[] letterTilesInRow;
    /// <summary>
    /// One flag per set slot, true while that set tile is chosen for the current word.
    /// </summary>
    private bool[] selectedSetTiles;
    private bool containsThreeTiles;
    private int ROW_LENGTH = 10;
    private int SET_TILES = 3;
    /// <summary>
    /// Set-slot letters read as part of the word before set tiles existed; containsInSubmittedTiles
    /// treats those slot indexes as submitted.
    /// </summary>
    private int numberOfSubmittedTiles;
    private int numberOfAddedTiles;
    private const float DARK_TILE_COLOR = .25f;


   public bool isScoringButtonEnabled(){
    if(numberOfAddedTiles > 0){
        return true;
    }
    return false;
   }

    // Use this for initialization
    void Start()
    {
        letterTilesInRow = new GameObject[ROW_LENGTH];
        vectorPositions = new Vector3[ROW_LENGTH];
        positionEmpty = new bool[ROW_LENGTH];
        selectedSetTiles = new bool[SET_TILES];

        for (int i = 0; i < ROW_LENGTH; i++)
        {
            // Slots sit 1.5 units apart at y = 3.25, from x = 1.9 for slot 0 to x = 15.4 for slot
            // 9.
            vectorPositions[i] = new Vector3((i * 1.5f) + 1.9f, 3.25f, 1.0f);
            positionEmpty[i] = true;
        }
    }

    // Update is called once per frame
    void Update()
    {
    }



    /**
	*Method returns true if the tile already exists in the tile row 
	*@param tiles - the tile to look for
	*
	*/
    public bool containsTile(GameObject tile)
    {
        // Starts after the set slots, so a set tile is never reported here; containsInSetTiles
        // covers those.
        for (int i = SET_TILES; i < ROW_LENGTH; i++)
        {
            if (letterTilesInRow[i])
            {
                if (tile.GetInstanceID() == letterTilesInRow[i].GetInstanceID())
                {
                    return true;
                }

            }
        }
        return false;
    }

    public bool containsInSetTiles(GameObject tile)
    {
        for (int i = 0; i < SET_TILES; i++)
        {
            if (letterTilesInRow[i])
            {
                if (tile.GetInstanceID() == letterTilesInRow[i].GetInstanceID())
                {
                    return true;
                }

            }
        }
        return false;
    }


    /**
	* Method takes the tile name as input and sets that tile as the selected tile in word row
	*
	* @param tileName - the name of the unity tile object
	*/
    public void selectTile(string tileName)
    {
        for (int i = 0; i < SET_TILES; i++)
        {

            if (letterTilesInRow[i])
            {
                if (letterTilesInRow[i].name.Equals(tileName))
                {
                    // Deselecting swaps in the "inv" sprite with a 0.22 grey tint. Selecting swaps
                    // in the "white" sprite with no tint, and getStringFromFirstThreeTiles then
                    // includes the letter.
                    if (selectedSetTiles[i])
                    {
                        selectedSetTiles[i] = false;
                        changeTileColor("inv",letterTilesInRow[i]);
                        letterTilesInRow[i].GetComponent<SpriteRenderer>().material.color = new UnityEngine.Color(.22f, .22f, .22f);
                    }
                    else
                    {
                        selectedSetTiles[i] = true;
                        changeTileColor("white", letterTilesInRow[i]);
                        letterTilesInRow[i].GetComponent<SpriteRenderer>().material.color = new UnityEngine.Color(1, 1, 1);
                    }
                }
            }
        }
    }


    /**
	*Method returns true if any of the first 3 tiles are in the row
	*
	*/
    public bool containsSetTiles()
    {
        // Returns the flag set by shiftTilesAfterSubmit rather than scanning the slots.
        return containsThreeTiles;
    }


    public bool containsInSubmittedTiles(GameObject tile)
    {
        for (int i = 0; i < SET_TILES; i++)
        {
            if (letterTilesInRow[i])
            {
                // Only the first numberOfSubmittedTiles set slots count, so while that count is 0
                // this returns false.
                if (tile.GetInstanceID() == letterTilesInRow[i].GetInstanceID() && i < numberOfSubmittedTiles)
                {
                    return true;
                }
            }
        }
        return false;
    }



    /**
	* Method takes the selected tile as an input and adds it to the next empty position in the WordRow array of Tiles
	* and then returns whether the tile was not already in the row.
	*
	*
	*/
    public bool addTile(GameObject tile)
    {
        int emptyPos = getNextEmptyPositionIndex();
        // containsTile skips the set slots, so only a duplicate in slot 3 or later is refused.
        if (!containsTile(tile))
        {
            if (emptyPos != -1 && emptyPos < ROW_LENGTH)
            {
                letterTilesInRow[emptyPos] = tile;
                Vector2 destination = vectorPositions[emptyPos];
                positionEmpty[emptyPos] = false;
                numberOfAddedTiles++;
                iTween.MoveTo(tile, destination, 0.5f);
            }
            return true;
        }
        return false;
    }

    public void emptyPosition(int position)
    {
        positionEmpty[position] = true;
    }

    public Vector2 getNextEmptyPositionVector()
    {
        for (int i = 0; i < ROW_LENGTH; i++)
        {
            if (positionEmpty[i])
            {
                return vectorPositions[i];
            }
        }
        return new Vector2();
    }

    private int getNextEmptyPositionIndex()
    {
        int i = 0;
        for (; i < ROW_LENGTH; i++)
        {
            if (positionEmpty[i])
            {
                return i;
            }
        }
        // Returns ROW_LENGTH, not -1, when the row is full, which callers use as an exclusive end
        // index.
        return i;
    }


    public bool isTileFirstThreeTiles(GameObject tile)
    {
        for (int i = 0; i < SET_TILES; i++)
        {
            if (letterTilesInRow[i] != null && letterTilesInRow[i].name.Equals(tile.name))
            {
                return true;
            }
        }
        return false;
    }




    public void resetNumberOfAddedTiles()
    {
        numberOfAddedTiles = 0;
    }




    public GameObject[] returnTiles()
    {
        var j = 0;
        var lastEmptyIndex = getNextEmptyPositionIndex();
        // Example: set tiles in slots 0 to 2 and added tiles in 3 and 4 give an array of length 5.
        // lastEmptyIndex minus the falling count picks slot 3 (5 - 2), then slot 4 (5 - 1),
        // leaving three nulls where PlayerTiles.addTile stops.
        GameObject[] returnedTiles = new GameObject[lastEmptyIndex];

        if (numberOfAddedTiles == 0)
        {
            return returnedTiles;
        }
        while (numberOfAddedTiles > 0)
        {
            returnedTiles[j] = letterTilesInRow[lastEmptyIndex - numberOfAddedTiles];
            j++;
            resetTile(lastEmptyIndex - numberOfAddedTiles);
            numberOfAddedTiles--;
        }
        return returnedTiles;
    }



    /**
	* Method takes the selected tile as an input and removes its reference in WordRow
	* @param tile
	*/
    public void removeTileReference(GameObject tile)
    {

        // Compares names and clears every match, without shifting or changing numberOfAddedTiles.
        for (int i = 0; i < ROW_LENGTH; i++)
        {
            if (letterTilesInRow[i] != null && letterTilesInRow[i].name.Equals(tile.name))
            {
                resetTile(i);

            }
        }
    }

    public void removeTileReferenceAndShiftTiles(GameObject tile)
    {

        for (int i = 0; i < ROW_LENGTH; i++)
        {
            if (letterTilesInRow[i] != null && letterTilesInRow[i].name.Equals(tile.name))
            {
                resetTile(i);
                // Each later tile moves one slot left until the first empty one, and the added
                // count drops to match.
                shiftRowTiles(i + 1, ROW_LENGTH, 1);
                numberOfAddedTiles--;
            }
        }
    }


    public void resetTile(int i)
    {
        // Only the reference is cleared; the object stays alive, for example after it moves back
        // to the rack.
        letterTilesInRow[i] = null;
        positionEmpty[i] = true;
    }






    /**
	*Based on
	*http://stackoverflow.com/questions/1541850/remove-an-element-from-an-array-c-sharp
	*/
    public void shiftRowTiles(int shiftStartingIndex, int numberOfTiles, int numberOfTilesToShiftOver)
    {
        // Moves tiles left by numberOfTilesToShiftOver, from shiftStartingIndex up to
        // numberOfTiles exclusive, stops at the first empty source, and destroys any tile still in
        // a target slot. Example with five tiles, shift 2 from index 1: index 1 is skipped, then 2
        // to 0, 3 to 1 and 4 to 2, destroying the old tiles 0 and 1. After a single removal each
        // target was just emptied, so nothing is destroyed.
        if (numberOfTilesToShiftOver < 1)
        {
            return;
        }
        for (int i = shiftStartingIndex; i < numberOfTiles; i++)
        {
            if (i - numberOfTilesToShiftOver >= 0)
            {
                if (letterTilesInRow[i] == null)
                {
                    return;
                }
                if (letterTilesInRow[i - numberOfTilesToShiftOver] != null)
                {
                    Destroy(letterTilesInRow[i - numberOfTilesToShiftOver]);
                }

                letterTilesInRow[i - numberOfTilesToShiftOver] = letterTilesInRow[i];
                positionEmpty[i - numberOfTilesToShiftOver] = false;
                letterTilesInRow[i] = null;
                positionEmpty[i] = true;
                iTween.MoveTo(letterTilesInRow[i - numberOfTilesToShiftOver], (Vector2)vectorPositions[i - numberOfTilesToShiftOver], 0.5f);
            }
        }
    }

    public static string getTileLetter(GameObject tile)
    {
        // Relies on names ending in the letter, as RandomTileGenerator builds them.
        return tile.name.Substring(tile.name.Length - 1);
    }

    public string getStringFromFirstThreeTiles()
    {
        string curWord = string.Empty;
        // Before set tiles exist, every filled set slot is part of the word and is counted into
        // numberOfSubmittedTiles; afterwards only selected set slots contribute.
        if (!containsThreeTiles)
        {
            numberOfSubmittedTiles = 0;
            for (int i = 0; i < SET_TILES; i++)
            {
                if (letterTilesInRow[i])
                {
                    curWord = curWord + getTileLetter(letterTilesInRow[i]);
                    numberOfSubmittedTiles++;
                }
            }

        }
        else
        {
            for (int i = 0; i < SET_TILES; i++)
            {

                if (selectedSetTiles[i])
                {
                    curWord = curWord + getTileLetter(letterTilesInRow[i]);
                }
            }
        }

        return curWord;
    }


    public string getSubmittedWord()
    {
        var firstString = getStringFromFirstThreeTiles();
        var lastEmptyIndex = getNextEmptyPositionIndex();
        // Example: set tiles C, A, T with only A selected, and R and E in slots 3 and 4, give
        // "ARE".
        for (int i = SET_TILES; i < lastEmptyIndex; i++)
        {
            firstString = firstString + getTileLetter(letterTilesInRow[i]);
        }
        Debug.Log(firstString);
        return firstString;
    }

    private void changeTileColor(string color, GameObject tile)
    {
        string s = "Sprites/" + color + tile.name.Substring(tile.name.Length - 1);
        Debug.Log(s);
        tile.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(s);

    }

    public void resetSelectedSetTiles()
    {
        for (int i = 0; i < SET_TILES; i++)
        {
            selectedSetTiles[i] = false;
        }
    }

    public void shiftTilesAfterSubmit()
    {
        var lastEmptyIndex = getNextEmptyPositionIndex();
        var numberOfTilesToShiftOver = lastEmptyIndex - SET_TILES;
        // More than three letters are shifted down; exactly three are marked as set tiles in
        // place; fewer leave containsThreeTiles unchanged.
        if (lastEmptyIndex > SET_TILES)
        {
            shiftRowTiles(1, lastEmptyIndex, numberOfTilesToShiftOver);
            for (int i = SET_TILES; i < ROW_LENGTH; i++)
            {
                positionEmpty[i] = true;
                Destroy(letterTilesInRow[i]);
            }
            containsThreeTiles = true;
        }
        else if (lastEmptyIndex == SET_TILES)
        {
            containsThreeTiles = true;
        }


        // The loop stops at the first empty set slot and dims each filled one with the "inv"
        // sprite and a 0.25 grey tint.
        for (int i = 0; (!positionEmpty[i]) && i < SET_TILES; i++)
        {
            changeTileColor("inv", letterTilesInRow[i]);
            letterTilesInRow[i].GetComponent<SpriteRenderer>().material.color = new UnityEngine.Color(DARK_TILE_COLOR, DARK_TILE_COLOR, DARK_TILE_COLOR);
        }
    }
}
