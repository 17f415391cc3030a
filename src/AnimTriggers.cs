/*
 * Sets the Animator's "JumpDown" bool to true while this object overlaps a collider named
 * "JumpTrigger", and back to false on exit.
 */
using UnityEngine;

public class AnimTriggers : MonoBehaviour 
{
	Animator animator;

	void Start () 
	{
		animator = gameObject.GetComponent<Animator>();
	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "JumpTrigger")
		{
			animator.SetBool("JumpDown",true);
		}	
	}
	
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.name == "JumpTrigger")
		{
			animator.SetBool("JumpDown",false);
		}
	}
}
