/*
 * Keeps the player's rack of seven tiles. Start gives each slot a fixed position and deals a
 * consonant, a vowel and five random tiles from RandomTileGenerator. When a tile moves to the word
 * row, removeTileReference frees its slot, and a later replenish call refills every freed slot,
 * choosing each draw by the current vowel count. Tiles sent back from the word row go into the
 * first free slot through addTile. The tiled-mode refill also spends GameTiles.tilesLeft and
 * raises GameTiles.finalWord once it is gone.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class PlayerTiles : MonoBehaviour {

	
        private Vector2[] playerTilePositions;
	    /// <summary>
	    /// True marks a slot whose tile has left the rack; only such slots are refilled or reused
	    /// by addTile.
	    /// </summary>
	    private bool[] isTilePositionEmpty;
	    public GameObject[] tileObjects;
	    private int numberOfTiles;
	    public static int NUMBER_OF_TILES = 7;

        static HashSet<string> vowels = new HashSet<string>
        {
            {"A"},
            {"E"},
            {"I"},
            {"O"},
            {"U"}
        };

         void Start(){
        tileObjects = new GameObject[NUMBER_OF_TILES];
        playerTilePositions= new Vector2[NUMBER_OF_TILES];
        isTilePositionEmpty= new bool[NUMBER_OF_TILES];
        for(int i=0; i < NUMBER_OF_TILES; i++){
            if(i < NUMBER_OF_TILES/2){
                // Slots are 1.5 units apart on y = -1.5, from x = 4.0 for slot 0 to x = 13.0 for
                // slot 6.
                playerTilePositions[i] = new Vector2(i*1.5f + 4.0f, -1.5f);
            }else{
                playerTilePositions[i] = new Vector2(i*1.5f + 4.0f, -1.5f);
            }
                isTilePositionEmpty[i] = false;
        }

        numberOfTiles+=2;
        tileObjects[0] = RandomTileGenerator.GetConsonantTile();
        tileObjects[0].transform.position = playerTilePositions[0];
        tileObjects[1] = RandomTileGenerator.GetVowelTile();
        tileObjects[1].transform.position = playerTilePositions[1];

        for(int i=2; i < NUMBER_OF_TILES; i++){
            numberOfTiles++;
            tileObjects[i] = RandomTileGenerator.getTile();
            tileObjects[i].transform.position = playerTilePositions[i];
        }
    }

    /// <summary>
    /// Counts vowels only in occupied slots, reading the last character of each tile's name, so
    /// slots still waiting to be refilled are ignored.
    /// </summary>
    private int GetNumOfVowels(){
        int vowelCount=0;
        for (int i = 0; i < NUMBER_OF_TILES; i++)
        {
            if (isTilePositionEmpty[i])
            {
                continue;
            }

            if (vowels.Contains(WordRow.getTileLetter(tileObjects[i])))
            {
                vowelCount += 1;
            }
        }
        return vowelCount;
     }

     public void removeTileReference(GameObject tile){
        for(int i=0; i < NUMBER_OF_TILES; i++){
            // Matches by name, which RandomTileGenerator builds from a counter and the letter, and
            // clears only the first match.
            if(tileObjects[i] != null && tileObjects[i].name.Equals(tile.name)){
                tileObjects[i] = null;
                isTilePositionEmpty[i] = true;
                return;
            }
        }
     }

     public bool containsTile(GameObject tile){
     	for(int i=0; i < NUMBER_OF_TILES; i++){
            if(tileObjects[i] != null && tileObjects[i].GetInstanceID() == tile.GetInstanceID()){
                return true;
            }
        }
        return false;
     }

     //Methods for tiled mode
     public void replenishTilesForTiledMode(){
        // With no tiles left the rack is not refilled and finalWord is raised, which
        // TiledGameInstance.Update turns into the end of the round.
        if(GameTiles.tilesLeft <= 0){
            GameTiles.finalWord = true;
            return;
        }
        // The loop also stops as soon as tilesLeft reaches zero, so some slots can stay empty.
        for(int i=0; i < NUMBER_OF_TILES && GameTiles.tilesLeft > 0; i++){
            if(isTilePositionEmpty[i]){
                var vowels = GetNumOfVowels();
                // The count is taken before this slot is filled. Example: no vowel among the
                // filled slots gives a vowel; six filled slots that are all vowels give a
                // consonant; anything in between gives a random tile.
                if (vowels == 0)
                {
                    tileObjects[i] = RandomTileGenerator.GetVowelTile();
                }
                else if (vowels == NUMBER_OF_TILES - 1)
                {
                    tileObjects[i] = RandomTileGenerator.GetConsonantTile();
                }
                else
                {
                    tileObjects[i] = RandomTileGenerator.getTile();
                }
                tileObjects[i].transform.position = playerTilePositions[i];
                isTilePositionEmpty[i] = false;
                numberOfTiles++;
                GameTiles.tilesLeft--;
            }
        }
     }



     public void replenishTiles(){
        for(int i=0; i < NUMBER_OF_TILES; i++){
            if(isTilePositionEmpty[i]){
                var vowels = GetNumOfVowels();
                if (vowels == 0)
                {
                    tileObjects[i] = RandomTileGenerator.GetVowelTile();
                }
                else if (vowels == NUMBER_OF_TILES - 1)
                {
                    tileObjects[i] = RandomTileGenerator.GetConsonantTile();
                }
                else
                {
                    tileObjects[i] = RandomTileGenerator.getTile();
                }
                tileObjects[i].transform.position = playerTilePositions[i];
                isTilePositionEmpty[i] = false;
                numberOfTiles++;
            }
        }
     }

     /// <summary>
     /// Returns -1 when every slot is full.
     /// </summary>
     public int getNextEmptyTileIndex(){
        for(int i=0; i < NUMBER_OF_TILES; i++){
            if(isTilePositionEmpty[i]){
                return i;
            }
        }
        return -1;
     }

     /// <summary>
     /// Stops at the first null or destroyed entry and returns the result so far, because
     /// WordRow.returnTiles pads its array with nulls after the returned tiles. A tile that finds
     /// no free slot makes the result false but does not stop the rest.
     /// </summary>
     public bool addTile(GameObject[] arrayOfTiles){
     	bool isSuccess = true;
     	for(int i=0; i < arrayOfTiles.Length; i++){
     		if(!arrayOfTiles[i]){
                return isSuccess;
            }
            if(!addTile(arrayOfTiles[i])){
     			isSuccess = false;
     		}
     	}
     	return isSuccess;
     }


     public bool addTile(GameObject newTile){
     	// The tile slides to its slot over half a second. Unlike a refill, this does not count it
     	// in numberOfTiles.
     	int index = getNextEmptyTileIndex();
     	if(index != -1 && index < NUMBER_OF_TILES){
     		tileObjects[index] = newTile;
     		isTilePositionEmpty[index] = false;
            iTween.MoveTo(newTile, playerTilePositions[index], 0.5f);
     		return true;
     	}
     	return false;
     }




     

     // Update is called once per frame
    void Update()
    {     
    }
}
