/*
 * On each physics step, places this object at the target's position plus offset and turns it to
 * face the target.
 */
using UnityEngine;

public class AttachCamera : MonoBehaviour 
{
	Transform myTransform;
	public Transform target;
	public Vector3 offset = new Vector3(0.0f,5.0f,-5.0f);
	
	void Start() 
	{
		myTransform = transform;
	}
	
	void FixedUpdate() 
	{
		if (target != null) 
		{
			myTransform.position = target.position + offset;
			myTransform.LookAt(target.position, Vector3.up);
		}
	}
}
