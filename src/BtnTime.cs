/*
 * Gates a timed button on a saved balance. BtnDisable reads either the "Money" int or, when play
 * is set, the "MeatPl" float under the idGamePrefab prefix. It then either shows dontMoney or
 * starts WaitTimeBtn. That coroutine hides the background and cost label, shows the countdown
 * label driven by LblTime, and restores all three after the given seconds.
 */
using UnityEngine;
using System.Collections;

public class BtnTime : MonoBehaviour
{
	public GameObject background;
	public GameObject costGO;
	public GameObject timeGO;
	public GameObject dontMoney;

	public bool play;
	private UILabel ulbl;

	public string idGamePrefab = "2";

	void Start ()
	{
		NGUITools.SetActive(timeGO, false);
		
		if(costGO)
		{
			ulbl = costGO.GetComponent<UILabel> ();
		}
	}
	
	public void BtnDisable (float _time)
	{
		if(!play)
		{
			int money = PlayerPrefs.GetInt (idGamePrefab + "Money");
			// ulbl is only set in Start when costGO exists, and int.Parse throws unless the label
			// text is a plain integer.
			int cost = int.Parse (ulbl.text);
			Debug.Log (money + "==============" + cost);
			
			if(money >= cost)
			{
				Debug.Log ("Disable" + _time);
				StartCoroutine (WaitTimeBtn (_time));
			}else{
				Debug.Log ("Dont money");
				NGUITools.SetActive(dontMoney, true);
			}
		}else{
			
			float Meat = PlayerPrefs.GetFloat(idGamePrefab + "MeatPl");
			Debug.Log (Meat + "==============" + 6);
			
			if(Meat >= 6)
			{
				Debug.Log ("Disable" + _time);
				StartCoroutine (WaitTimeBtn (_time));
			}else{
				Debug.Log ("Dont food");
				NGUITools.SetActive(dontMoney, true);
			}
		}
	}

	IEnumerator WaitTimeBtn (float _timeBtnDis)
	{
		NGUITools.SetActive(background, false);
		NGUITools.SetActive(costGO, false);
		NGUITools.SetActive(timeGO, true);

		timeGO.GetComponent<LblTime>().TimeLbl(_timeBtnDis);

		yield return new WaitForSeconds (_timeBtnDis);

		NGUITools.SetActive(background, true);
		NGUITools.SetActive(costGO, true);
		NGUITools.SetActive(timeGO, false);
	}
}
