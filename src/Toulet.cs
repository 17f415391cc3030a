/*
 * Shows the tual object when no date is saved under "HealPlTime", or when that date falls on a
 * different calendar day.
 */
using UnityEngine;
using System;

public class Toulet : MonoBehaviour {
	
	DateTime estDay;
	int cntDay;
	
	public GameObject tual;
	
	void Start() {
		if(PlayerPrefs.HasKey("HealPlTime")){
			estDay = DateTime.Parse(PlayerPrefs.GetString("HealPlTime"));
			// Only the date parts are compared, so 23:59 yesterday against 00:01 today gives 1,
			// and the object is shown.
			cntDay = (DateTime.Now.Date - estDay.Date).Days;
				
				if(cntDay != 0){
					tual.SetActive(true);
				}
			
		} else {
			tual.SetActive(true);
		}
	}
	
}
