/*
 * Sets the object's scale to 10 on each axis every frame, overriding any other scale change.
 */
using UnityEngine;
public class ScalePlay : MonoBehaviour {
    void Start() {
	}
	void Update() {
        transform.localScale = new Vector3(10, 10, 10);
	}
}
