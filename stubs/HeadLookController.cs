// Stand-in for HeadLookController, a Unity sample script: keeps only the target that CursorHit
// sets and turns this object to look at it. Not the sample's code; see ../README.md.
using UnityEngine;

public class HeadLookController : MonoBehaviour
{
    public Vector3 target;

    void LateUpdate()
    {
        transform.LookAt(target, Vector3.up);
    }
}
