/*
 * On each physics step, moves the CharacterController by the horizontal and vertical input axes
 * times speed; SimpleMove also applies gravity.
 */
using UnityEngine;

public class MovementScript : MonoBehaviour
{
	CharacterController cc;
	public float speed = 10.0f;
	
	void Awake () 
	{
		cc = GetComponent<CharacterController>();
	}
	
	void FixedUpdate () 
	{
		Vector3 moveVector = Vector3.zero;
		moveVector.x = Input.GetAxis("Horizontal") * speed;
		moveVector.z = Input.GetAxis("Vertical") * speed;
		cc.SimpleMove(moveVector);
	}
}
