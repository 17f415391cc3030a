using UnityEngine;

/// <summary>
/// A care button: greyed through its renderer while the cat sleeps, given back its colour when it
/// wakes. Calls for the other names are ignored.
/// </summary>
public class CatBtn : MonoBehaviour {
    public enum GuiTxt {
        Play,
        Mouse,
        Ball,
        Meat,
        Milk,
        Fish,
        Heal,
        Toilet
    }
    public GuiTxt txt;
    public Color colorBtn = Color.white;
    public Color colorDisable = Color.gray;

    public void BtnColorD(string _name) {
        if (txt.ToString() == _name) {
            renderer.material.color = colorDisable;
        }
    }

    public void BtnColorE(string _name) {
        if (txt.ToString() == _name) {
            renderer.material.color = colorBtn;
        }
    }
}
