/*
 * Each frame, after all Update calls have run, this object's position becomes the head-look
 * target.
 */
using UnityEngine;

public class CursorHit : MonoBehaviour {
	
	public HeadLookController headLook;

	float offset = 1.5f;

	void LateUpdate(){
		headLook.target = transform.position;
	}

}
