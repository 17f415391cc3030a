using UnityEngine;
using System;
public class Money : MonoBehaviour {
	DateTime estTime;
	int cntTime;
	public GameObject money;
	void Start() {
		if (PlayerPrefs.HasKey("TimeGame")) {
			estTime = DateTime.Parse(PlayerPrefs.GetString("TimeGame"));
			// Only hour-of-day values are compared, so the date and minutes are ignored.
			cntTime = DateTime.Now.Hour - estTime.Hour;
			if (cntTime > 0) {
				money.SetActive(true);
			}
		} else {
			// The first stamp is set six hours ahead.
			PlayerPrefs.SetString("TimeGame", DateTime.Now.AddHours(6).ToString());
		}
		Debug.LogError(cntTime);
    }
}
