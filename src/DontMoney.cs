/*
 * Deactivates its own object 0.1 seconds after Start and 3 seconds after every enable.
 */
using UnityEngine;
using System.Collections;

public class DontMoney : MonoBehaviour
{
	void Start ()
	{
		StartCoroutine (WaitTimeWork (0.1f));
	}

	void OnEnable()
	{
		StartCoroutine (WaitTimeWork (3f));
	}

	IEnumerator WaitTimeWork (float _time)
	{
		yield return new WaitForSeconds (_time);
		NGUITools.SetActive(gameObject, false);
	}
}
