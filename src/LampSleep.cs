/*
 * Each Lamp call flips downSleep and sends "Sleep" or "DontSleep" to the cat's
 * GameLogics.BtnPress, starting with "Sleep".
 */
using UnityEngine;

public class LampSleep : MonoBehaviour
{
	bool downSleep;
	public GameObject cat;

	void Lamp ()
	{
		if(!downSleep)
		{
			downSleep = true;
			Debug.Log (downSleep);
			cat.GetComponent<GameLogics>().BtnPress("Sleep");
		}else{
			downSleep = false;
			Debug.Log (downSleep);
			cat.GetComponent<GameLogics>().BtnPress("DontSleep");
		}
	}
}
