/*
 * Shows the money object once at least a whole hour has passed since the saved "TimeGame" stamp.
 * This script creates the stamp but does not move it forward.
 */
using UnityEngine;
using System;
public class Money : MonoBehaviour {
	DateTime estTime;
	int cntTime;
	public GameObject money;
	void Start() {
		if (PlayerPrefs.HasKey("TimeGame")) {
			estTime = DateTime.Parse(PlayerPrefs.GetString("TimeGame"));
			// Whole hours since the saved stamp, across days.
			cntTime = (int)(DateTime.Now - estTime).TotalHours;
			if (cntTime > 0) {
				money.SetActive(true);
			}
		} else {
			// The first stamp lies six hours ahead, so the hour count stays at 0 or below until an
			// hour after it, about seven hours from the first launch.
			PlayerPrefs.SetString("TimeGame", DateTime.Now.AddHours(6).ToString());
		}
		Debug.LogError(cntTime);
    }
}
