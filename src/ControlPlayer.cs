/*
 * Sends each touch's per-frame movement to the csTempleRun component on this object: vertical
 * delta to UpDown, horizontal to LeftRight.
 */
using UnityEngine;

public class ControlPlayer : MonoBehaviour {
	public GameObject target;

	csTempleRun _run;
	void Start () {
		if(target == null) target = gameObject;
		_run = GetComponent<csTempleRun>();
	}

	void Update () {
		if(Input.touchCount > 0){
			for(int i=0;i<Input.touchCount;i++){
				Vector2 p = Input.GetTouch(i).deltaPosition;
				// Both branches forward the same deltas, so touches in any phase are sent.
				if (Input.GetTouch(i).phase == TouchPhase.Moved) {
					UpDown(p.y);
					LeftRight(p.x);
					
				}else{
					UpDown(p.y);
					LeftRight(p.x);
				}
			}
		}
	}
	
	void UpDown(float _pos){
		_run.UpDown(_pos);
	}
	
	void LeftRight(float _pos){
		_run.LeftRight(_pos);
	}
}
