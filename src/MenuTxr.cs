/*
 * Keeps one stat bar, chosen by LB, between 0 and 100 and scales the object to match. Start seeds
 * energy and meat when they are unsaved and loads this bar's value. If the saved timestamp is on
 * another calendar day, it pays the daily bonus and applies decay or recovery. AddBar is called on
 * every bar; only the matching one changes, clamps, and saves its value and timestamp.
 */
using UnityEngine;
using System;
public class MenuTxr : MonoBehaviour {
    public enum LineBar {
        MeatPl,
        MousePl,
        HealPl,
        EnergyPl
    }
    public LineBar LB;
    /// <summary>
    /// Width of a full bar: a value of 50 gives an x scale of 300 * 50 * 0.01 = 150.
    /// </summary>
    float constLenght = 300;
    float bar = 100;
    DateTime estDay;
    int cntDay, cntMoney;
    /// <summary>
    /// Set on every bar by the first one that pays the bonus.
    /// </summary>
    bool dayPaid;
    public string idGamePrefab = "2";//idGame

    void Start() {
		// A missing key means this bar still holds its default 100, so energy stays at 100 and
		// meat falls to 50. Bars with another LB ignore both calls.
		if (!PlayerPrefs.HasKey(idGamePrefab + "EnergyPl")) {
			AddBar("EnergyPl", 100, 0);
		}
		if (!PlayerPrefs.HasKey(idGamePrefab + "MeatPl")) {
			AddBar("MeatPl", -50, 0);
		}
        if (PlayerPrefs.HasKey(idGamePrefab + LB.ToString())) {
            bar = PlayerPrefs.GetFloat(idGamePrefab + LB.ToString());
            if (PlayerPrefs.HasKey(idGamePrefab + LB.ToString() + "Time")) {
                // The string was written with DateTime.Now.ToString() and is parsed back with the
                // current culture.
                estDay = DateTime.Parse(PlayerPrefs.GetString(idGamePrefab + LB.ToString() + "Time"));

                // Counts calendar days, not 24-hour spans: 23:50 to 00:10 counts as one day. A
                // clock set back gives a negative count, which Math.Abs makes positive below.
                cntDay = (DateTime.Now.Date - estDay.Date).Days;
                Debug.LogError(cntDay + "  cntDay  " + estDay + "  now " + DateTime.Now.Day + " Нужно переписать добавление денег");
                // The 50-coin and 0.005 weight bonus runs once, for the first bar object that sees a
                // day change.
                if (cntDay != 0) {
                    if (!dayPaid && PlayerPrefs.HasKey(idGamePrefab + "Money")) {
                        foreach (MenuTxr MT in FindObjectsOfType(typeof(MenuTxr)) as MenuTxr[]) {
                            MT.dayPaid = true;
                        }
                        cntMoney = PlayerPrefs.GetInt(idGamePrefab + "Money");
                        cntMoney += 50;
                        PlayerPrefs.SetInt(idGamePrefab + "Money", cntMoney);
                        MenuInt[] MIs = FindObjectsOfType(typeof(MenuInt)) as MenuInt[];
                        foreach (MenuInt MI in MIs) {
                            MI.CntInt("Money", cntMoney);
                        }
                        foreach (MenuInt MI in MIs) {
                            if (PlayerPrefs.HasKey(idGamePrefab + "Weight")) {
                                float _weight = PlayerPrefs.GetFloat(idGamePrefab + "Weight");
                                _weight += 0.005f;
                                MI.CntWeight("Weight", _weight);
                            }
                        }
                    }
                    if (LB.ToString() == "MeatPl") {
                        // Example for three days away: meat loses 90, mouse 120, health 10 plus
                        // 90, all clamped at 0. Energy gains 100, then 90, clamped at 100.
                        AddBar(LB.ToString(), -30 * System.Math.Abs(cntDay), 0);
                    } else if (LB.ToString() == "MousePl") {
                        AddBar(LB.ToString(), -40 * System.Math.Abs(cntDay), 0);
                    } else if (LB.ToString() == "HealPl") {
                        AddBar(LB.ToString(), -10, 0);
                        if (cntDay > 2) {
                            AddBar(LB.ToString(), -30 * System.Math.Abs(cntDay), 0);
                        }
                    } else if (LB.ToString() == "EnergyPl") {
                        AddBar(LB.ToString(), 100, 0);
                        if (cntDay > 2) {
                            AddBar(LB.ToString(), 30 * System.Math.Abs(cntDay), 0);
                        }
                    }
                    // The new stamp keeps this change from applying again on a later launch the
                    // same day.
                    PlayerPrefs.SetString(idGamePrefab + LB.ToString() + "Time", DateTime.Now.ToString());
                }
                else {
                    PlayerPrefs.SetString(idGamePrefab + LB.ToString() + "Time", DateTime.Now.ToString());
                }
            }
        }
    }

    public void AddBar(string _name, float _bar, int _money) {//для любой линии добавляет значения
		Debug.LogError(_name + "   " + bar + "    " + _bar); 
        if (_name == LB.ToString()) {
            Debug.Log(_name + "   " + bar + "    " + _bar);
            // A saved full bar ignores positive deltas and also keeps its old timestamp.
            if (bar != 100 || _bar < 0 || !PlayerPrefs.HasKey(idGamePrefab + _name)) {
                bar += _bar;
                if (bar > 100) {//жесткие ограничения для линий
                    bar = 100;
                }
                else if (bar < 0) {
                    bar = 0;
                }
				PlayerPrefs.SetFloat(idGamePrefab + _name, bar);
                Debug.Log(_name + bar);
                // Start counts days away from this stamp.
                PlayerPrefs.SetString(idGamePrefab + _name + "Time", DateTime.Now.ToString());
                Debug.Log(_name + "Time   " + DateTime.Now);
            }
        }
    }

    void Update() {//для линий
        transform.localScale = new Vector3(bar * constLenght * 0.01f, 16, 1);//масштабирование объекта
    }
}
