// Stand-in for the iTween tween library: MoveTo puts the object at the end point at once, as no
// animation is drawn here.
using UnityEngine;

public class iTween
{
    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        target.transform.position = position;
    }
}
