// Stand-in for csTempleRun, the runner controller of a third-party kit (a whole game's logic):
// only the two calls ControlPlayer makes, moving the runner by the touch's delta. Not the kit's
// code; see ../README.md.
using UnityEngine;

public class csTempleRun : MonoBehaviour
{
    /// <summary>World units moved a pixel of swipe.</summary>
    public float factor = 0.05f;

    public void LeftRight(float delta)
    {
        transform.localPosition = transform.localPosition + new Vector3(delta * factor, 0, 0);
    }

    public void UpDown(float delta)
    {
        transform.localPosition = transform.localPosition + new Vector3(0, delta * factor, 0);
    }
}
