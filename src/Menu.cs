/*
 * Immediate-mode test panel. DelKey erases every PlayerPrefs entry: money, bars, purchases,
 * language and timestamps for all prefixes. Meat pushes test values to the money labels and the
 * meat bars.
 */
using UnityEngine;
public class Menu : MonoBehaviour {
	private int costMeat, costHeal, costPlay;
	public int meat = 100;
	public int play = 100;
	public int heal = 100;
	void OnGUI() {        
		if (GUI.Button(new Rect(10, 10, 100, 30), "DelKey")) {
			PlayerPrefs.DeleteAll();
        }
        if (GUI.Button(new Rect(150, 100, 100, 30), "Meat")) {
			int cnt = 1;
            MenuInt[] MIs = FindObjectsOfType(typeof(MenuInt)) as MenuInt[];
                foreach (MenuInt MI in MIs) {
                    // CntInt saves as well as shows, so this press stores money 1, then 2 if the
                    // meat check passes.
                    MI.CntInt("Money", cnt);
                }
                MenuTxr[] MTs = FindObjectsOfType(typeof(MenuTxr)) as MenuTxr[];
            if (PlayerPrefs.GetFloat("MeatPl") > 1) {
                cnt++;
                foreach (MenuInt MI in MIs) {
                    MI.CntInt("Money", cnt);
                }
                foreach (MenuTxr MT in MTs) {
                    // Only bars whose LB is MeatPl take the -1.
                    MT.AddBar("MeatPl", -1, 0);
                }
            } else {
				Debug.Log("Заходите завтра и Вам будет начислено 100 монет");
            }
        }
	}
}
