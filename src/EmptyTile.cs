using UnityEngine;
/// <summary>
/// Marks an empty slot on the board that can hold at most one tile; the held tile is null while the
/// slot is empty.
/// </summary>
public class EmptyTile : Tile {

    private Tile tile;

    public EmptyTile() {

    }

    public Tile getTile() {
        return tile;
    }

    public void addTile(Tile addedTile) {
        // Replaces any tile already held without a check.
        tile = addedTile;
    }

    public void removeTile() {
        tile = null;
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
