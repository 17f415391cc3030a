/*
 * Sets a GUIText to an action name in the saved language. Font size scales with screen width, and
 * Start reads the shared "Language" key, which has no game prefix. LangChange saves a new language
 * and relabels only this instance. Any value other than "Ru" shows English.
 */
using UnityEngine;

public class MenuTxt : MonoBehaviour {
    public enum GuiTxt {
        Play,
        Mouse,
        Ball,
        Sleep,
        Chair,
        Meat,
        Milk,
        Fish,
        Heal,
        Toilet,
        None
    }
    public GuiTxt txt;
    public int sizeFont = 40;
    string ln = "En";
    LanguageTxt LT = new LanguageTxt();
    public Color colorTxt = Color.magenta;

    void Start() {
        // Example: a 1080-pixel-wide screen with sizeFont 40 gives a font size of 27.
        guiText.fontSize = Screen.width / sizeFont;
        if (PlayerPrefs.HasKey("Language")) {
            ln = PlayerPrefs.GetString("Language");
        }
        LangSelect();
        guiText.material.color = colorTxt;
    }

    void LangSelect() {//выбор языка в меню
        // None keeps whatever text the GUIText already has.
        if (txt != GuiTxt.None) {
            if (ln == "Ru") {
                guiText.text = LT.SelectTxtRu(txt.ToString());
            }
            else {
                guiText.text = LT.SelectTxtEn(txt.ToString());
            }
        }
    }

    public void LangChange(string lang) {//изменение языка по нажатию
        ln = lang;
        PlayerPrefs.SetString("Language", ln);
        LangSelect();
    }
}
