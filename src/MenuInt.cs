/*
 * Shows and saves one number, money or weight, chosen by txt. CntInt and CntWeight are called on
 * every instance; only the one whose enum name equals _name saves the value under idGamePrefab +
 * _name. It then writes the value to its UILabel, or to guiText when that write throws.
 */
using UnityEngine;

public class MenuInt : MonoBehaviour {
    public enum GuiTxt {
        Money,
        Weight
    }
    public GuiTxt txt;
    private UILabel _ulbl;
    public string idGamePrefab = "2";//idGame
    public int sizeFont = 40;
    public Color colorTxt = Color.magenta;

    void Start() {
        _ulbl = GetComponent<UILabel>();
    }

    public void CntInt(string _name, int _cnt) {
        Debug.Log(_name + _cnt);
        if (txt.ToString() == _name) {
            PlayerPrefs.SetInt(idGamePrefab + _name, _cnt);
            // If _ulbl is null, for example before Start has run or without a UILabel, the write
            // throws and the catch uses guiText.
            try {
                _ulbl.text = _cnt.ToString();
            }
            catch {
                guiText.text = _cnt.ToString();
            }
        }
    }

    public void CntWeight(string _name, float _cnt) {
        Debug.Log(_name + _cnt + " gr");
        if (txt.ToString() == _name) {
            PlayerPrefs.SetFloat(idGamePrefab + _name, _cnt);
            try {
                // Weight is shown times ten with two decimals: 0.4 displays as "4.00".
                _ulbl.text = (_cnt * 10).ToString("0.00");
            }
            catch {
                guiText.text = (_cnt * 10).ToString("0.00");
            }
        }
    }
}
