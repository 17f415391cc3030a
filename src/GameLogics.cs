/*
 * Runs the pet's care actions. Each action handler first calls BtnPress with DontSleep to wake the
 * cat, then calls it again with its own action name. BtnPress changes coins, stat bars, weight and
 * animations. Values live in PlayerPrefs under keys that start with idGamePrefab, and they are
 * pushed to the MenuInt labels and MenuTxr bars cached in Start, so Start must run before any
 * BtnPress. Sleep starts a coroutine that adds energy each second until the next BtnPress stops
 * all coroutines.
 */
using UnityEngine;
using System.Collections;
public class GameLogics : MonoBehaviour {
    /// <summary>
    /// The three toy objects play their own animation beside the cat's in WaitAnim. Toilet hides
    /// smoke, Money hides moneyBtn, and night is shown only while the cat is asleep.
    /// </summary>
    public GameObject playInstans, mouseInstans, ballInstans, smoke, moneyBtn, night;
    private MenuInt[] MIs;
    private MenuTxr[] MTs;
    private CatBtn[] CBs;
    /// <summary>
    /// Prefix joined to every saved key, giving keys such as "2Money". MenuInt, MenuTxr and
    /// GamesPlay build keys the same way, so the values must match for them to share saved data.
    /// </summary>
    public string idGamePrefab = "2";//idGame
    /// <summary>
    /// Used only when no saved money exists; BtnPress reloads it from PlayerPrefs on every call.
    /// </summary>
    public int cntMoney = 100;//cnt money
    /// <summary>
    /// Play, Mouse and Ball earn _Play, _Mouse and _Ball coins. _Meat, _Milk and _Fish are both the
    /// coin price and the meat-bar gain of each food.
    /// </summary>
    public int _Play = 1;
    public int _Mouse = 1;
    public int _Ball = 1;
    public int _Sleep = 1;
    public int _Meat = 3;
    public int _Milk = 2;
    public int _Fish = 1;
    public int _Heal = 1;
    /// <summary>
    /// Serves as the uniform scale of this object, set every frame in Update, and as the weight
    /// label's value, which is shown times ten.
    /// </summary>
    public float catWeight = 0.4f;
	// Use this for initialization
	void Start() {
        if(PlayerPrefs.HasKey(idGamePrefab + "Weight")) {
            catWeight = PlayerPrefs.GetFloat(idGamePrefab + "Weight");
	    }
        // The cap applies only to the loaded value; feeding later adds to it with no limit.
        if(catWeight > 1.5f) {
            catWeight = 1.5f;
        }
		if(PlayerPrefs.HasKey(idGamePrefab + "Money")) {
            cntMoney = PlayerPrefs.GetInt(idGamePrefab + "Money");
        }
        // A first run starts the meat value at 10, which is enough to pass Play's check of 6.
        if(!PlayerPrefs.HasKey(idGamePrefab + "MeatPl")) {
			PlayerPrefs.SetFloat(idGamePrefab + "MeatPl", 10);
        }
        MIs = FindObjectsOfType(typeof(MenuInt)) as MenuInt[];
        foreach(MenuInt MI in MIs) {
            // CntInt and CntWeight also save what they show, so these calls write the loaded money
            // and weight back. Each label reacts only to its own name.
            MI.CntInt("Money", cntMoney);
            MI.CntWeight("Weight", catWeight);
        }
        MTs = FindObjectsOfType(typeof(MenuTxr)) as MenuTxr[];
        CBs = FindObjectsOfType(typeof(CatBtn)) as CatBtn[];
	}
	
	// Update is called once per frame
	void Update() {
        transform.localScale = new Vector3(catWeight,catWeight,catWeight);
	}
	void Play1() {
		BtnPress("DontSleep");
		BtnPress("Play");
	}
	void Play2() {
		BtnPress("DontSleep");
		BtnPress("Mouse");
	}
	void Play3() {
		BtnPress("DontSleep");
		BtnPress("Ball");
	}
	void Meat() {
		BtnPress("DontSleep");
		BtnPress("Meat");
	}
	void Fish() {
		BtnPress("DontSleep");
		BtnPress("Fish");
	}
	void Milk() {
		BtnPress("DontSleep");
		BtnPress("Milk");
	}
	void Heal() {
		BtnPress("DontSleep");
		BtnPress("Heal");
	}
	void More() {
		BtnPress("DontSleep");
		BtnPress("More");
	}
	void Toilet() {
		BtnPress("DontSleep");
		BtnPress("Toilet");
	}
	void Money() {
		BtnPress("DontSleep");
		BtnPress("Money");
    }
	public void BtnPress(string btnName) {    
		// Cancels a running WaitAnim, so its return to idle never happens, and also cancels the
		// sleep loop. Money is reread because MenuTxr's daily bonus saves it through MenuInt; a
		// missing key reads as 0.
		StopAllCoroutines();
		cntMoney = PlayerPrefs.GetInt(idGamePrefab + "Money");
		switch (btnName) {
			case "Play":
				// Play needs a saved meat value of at least 6. Each MenuTxr applies only the call
				// whose name matches its own bar, so all four calls go to every bar. Example: meat
				// 10 becomes 4, mouse rises by 10 up to 100, and _Play coins are earned.
				if (PlayerPrefs.GetFloat(idGamePrefab + "MeatPl") >= 6) {
					cntMoney += _Play;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach(MenuTxr MT in MTs) {
						MT.AddBar("MeatPl", -6, 0);
						MT.AddBar("EnergyPl", -6, 0);
						MT.AddBar("HealPl", -5, 0);
						MT.AddBar("MousePl", 10, 0);
					}				    
					StartCoroutine(WaitAnim(6,"play"));
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");        	
				}
				Debug.Log(btnName);
				break;
			case "Mouse":
				// Same pattern as Play, with a lower meat need of 5 and a larger energy cost of
				// 10.
				if (PlayerPrefs.GetFloat(idGamePrefab + "MeatPl") >= 5) {
					cntMoney += _Mouse;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach (MenuTxr MT in MTs) {
						MT.AddBar("MeatPl", -5, 0);
						MT.AddBar("EnergyPl", -10, 0);
						MT.AddBar("HealPl", -5, 0);
						MT.AddBar("MousePl", 8, 0);
					}				 
					StartCoroutine(WaitAnim(6,"mouse"));
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");        	
				}
				Debug.Log(btnName);
				break;
			case "Ball":
				// Ball needs only 4 meat, costs 4, and uses a shorter 5-second animation.
				if (PlayerPrefs.GetFloat(idGamePrefab + "MeatPl") >= 4) {
					cntMoney += _Ball;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach (MenuTxr MT in MTs) {
						MT.AddBar("MeatPl", -4, 0);
						MT.AddBar("EnergyPl", -10, 0);
						MT.AddBar("HealPl", -5, 0);
						MT.AddBar("MousePl", 5, 0);
					}				 
					StartCoroutine(WaitAnim(5,"ball"));
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");        	
				}
				Debug.Log(btnName);
				break;
			case "Sleep":
				animation.Blend("slip1", 8, 0.3f);
				// WaitSleep adds 5 energy each second while asleep, so 10 seconds of sleep give
				// 50, clamped at 100 by AddBar.
				StartCoroutine(WaitSleep(1, true));
				night.SetActive(true);

				foreach (CatBtn CB in CBs) {
					CB.BtnColorD("Play");
					CB.BtnColorD("Mouse");
					CB.BtnColorD("Ball");
					CB.BtnColorD("Meat");
					CB.BtnColorD("Milk");
					CB.BtnColorD("Fish");
					CB.BtnColorD("Heal");
					CB.BtnColorD("Toilet");
				}
				Debug.Log(btnName);
				break;
			case "DontSleep":
				StopAllCoroutines();
				animation.Play("idle1");
				night.SetActive(false);
				foreach (CatBtn CB in CBs) {
					CB.BtnColorE("Play");
					CB.BtnColorE("Mouse");
					CB.BtnColorE("Ball");
					CB.BtnColorE("Meat");
					CB.BtnColorE("Milk");
					CB.BtnColorE("Fish");
					CB.BtnColorE("Heal");
					CB.BtnColorE("Toilet");
				}
				Debug.Log(btnName);
				break;
			case "Chair":
				Debug.Log(btnName);
				break;
			case "Meat":
				Debug.LogError(cntMoney + "    " + _Meat + "   " + PlayerPrefs.GetFloat(idGamePrefab + "MeatPl"));
				// Coins must exceed the price, not just equal it: with 3 coins, meat at 3 is
				// refused. The meat bar must also be below 100.
				if (cntMoney > _Meat && PlayerPrefs.GetFloat(idGamePrefab + "MeatPl") < 100) {
					Debug.LogError(PlayerPrefs.GetFloat(idGamePrefab + "MeatPl"));
					cntMoney -= _Meat;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach (MenuTxr MT in MTs) {
						MT.AddBar("MeatPl", _Meat, _Meat);
						MT.AddBar("MousePl", -5, 0);
					}			
				    // Example: 0.4 becomes 0.4003, which the weight label still shows as 4.00.
				    catWeight += 0.0003f;
				    foreach (MenuInt MI in MIs) {
					    MI.CntWeight("Weight", catWeight);
				    }
					animation.Play("meal");
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");       	
				}
				Debug.Log(btnName);
				break;
			case "Milk":				
				// Milk works like Meat, with price and gain _Milk, a mouse loss of 8 and a weight
				// gain of 0.0005.
				if (cntMoney > _Milk && PlayerPrefs.GetFloat(idGamePrefab + "MeatPl") < 100) {
					cntMoney -= _Milk;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach (MenuTxr MT in MTs) {
						MT.AddBar("MeatPl", _Milk, _Milk);
						MT.AddBar("MousePl", -8, 0);
					}			
					catWeight += 0.0005f;
					foreach (MenuInt MI in MIs) {
						Debug.Log(PlayerPrefs.GetFloat(idGamePrefab + "EnergyPl") + " Energy");
						MI.CntWeight("Weight", catWeight);
					}
					animation.Play("idle2");
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");      	
				}
				Debug.Log(btnName);
				break;
			case "Fish":
				// Fish costs _Fish, adds that much meat, removes 55 from the mouse bar and adds
				// 0.0009 weight.
				if (cntMoney > _Fish && PlayerPrefs.GetFloat(idGamePrefab + "MeatPl") < 100) {
					cntMoney -= _Fish;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach (MenuTxr MT in MTs) {
						MT.AddBar("MeatPl", _Fish, _Fish);
						MT.AddBar("MousePl", -55, 0);
					}			
					catWeight += 0.0009f;
					foreach (MenuInt MI in MIs) {
						MI.CntWeight("Weight", catWeight);
					}
					animation.Play("fish");
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");      	
				}
				Debug.Log(btnName);
				break;
			case "Heal":
				// Heal needs more than 10 coins and costs 10. It fills health, since AddBar clamps
				// the +100 at 100.
				if (cntMoney > 10) {
					cntMoney -= 10;
					foreach (MenuInt MI in MIs) {
						MI.CntInt("Money", cntMoney);
					}
					foreach (MenuTxr MT in MTs) {
						MT.AddBar("HealPl", 100, 10);
					}
					animation.Play("heal");
				} else {
					Debug.Log("Заходите завтра и Вам будет начислено 100 монет");      	
				}
				Debug.Log(btnName);
				break;
			case "Toilet":
				// Toilet and Money pay with no check and hide the object that offered them.
				cntMoney += 10;
				foreach (MenuInt MI in MIs) {
					MI.CntInt("Money", cntMoney);
				}
				smoke.SetActive(false);
				Debug.Log(btnName);
				break;
			case "Money":
				cntMoney += 5;
				foreach (MenuInt MI in MIs) {
					MI.CntInt("Money", cntMoney);
				}
				moneyBtn.SetActive(false);
				Debug.Log(btnName);
				break;
			case "More":
				Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleDeveloper&hl=en");
				break;
			}
	}

	/// <summary>
	/// Starts the matching toy's animation and the cat's, waits _time seconds, then returns the cat
	/// to idle1. An unknown name still ends in idle1.
	/// </summary>
	IEnumerator WaitAnim(float _time, string _anim) {
		Debug.Log(_anim);
		if (_anim == "play") {
			playInstans.animation.Play("play");
			animation.Play("play");
	    } 
		if (_anim == "mouse") {
            mouseInstans.animation.Play("play");
			animation.Play("play2");
            Debug.Log("mouse");
	    } 
		if (_anim == "ball") {
			ballInstans.animation.Play("play");
			animation.Play("play2");
	    }        
		yield return new WaitForSeconds(_time);
        animation.Play("idle1");
	}
	/// <summary>
	/// Each run waits, adds 5 to the energy bar, then starts a fresh copy of itself. With _sleep
	/// true it repeats until StopAllCoroutines; with false it runs one tick.
	/// </summary>
	IEnumerator WaitSleep(float _time, bool _sleep) {
		yield return new WaitForSeconds(_time);
        foreach (MenuTxr MT in MTs) {
        	MT.AddBar("EnergyPl", 5, 0);
        }
		if (_sleep) {
			StartCoroutine (WaitSleep (_time, true));
		}
	}
}
