/*
 * Holds an inspector-assigned array of weapon transforms and has no behavior.
 */
using UnityEngine;

public class wpgroup : MonoBehaviour 
{
	public Transform[] weapons;
}
