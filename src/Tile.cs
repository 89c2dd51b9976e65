using UnityEngine;

/// <summary>
/// Base behaviour for board tiles; every tile reports the same fixed size.
/// </summary>
public class Tile : MonoBehaviour
{

    /// <summary>
    /// Static, so a change here resizes every tile, not one instance.
    /// </summary>
    private static float TILE_WIDTH = 5;
    private static float TILE_HEIGHT = 5;

    public Tile()
    {
    }

    public float getTileWidth()
    {

        return TILE_WIDTH;
    }

    public float getTileHeight()
    {
        return TILE_HEIGHT;
    }

    // Use this for initialization
    void Start ()
    {

    }

    // Update is called once per frame
    void Update () {

    }
}
