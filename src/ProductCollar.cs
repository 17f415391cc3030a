/*
 * Same shop-item logic for collars, using the keys "payCollar" + _id for the purchase flag and
 * "collar" for the chosen id.
 */
using UnityEngine;

public class ProductCollar : MonoBehaviour {
    public GameObject galochlaGO;
    public GameObject costGO;
    public int _id;
    public bool _pay;
    public bool _start;
    bool _select;

    void OnEnable() {
        SelectAndBay();
    }
    
    public void SelectAndBay() {
        // The check mark is hidden first, so a later call after a new choice clears the old mark.
        galochlaGO.SetActive(false);
        _select = _start;

        if (PlayerPrefs.HasKey("payCollar" + _id)) {
            try {
                _pay = bool.Parse(PlayerPrefs.GetString("payCollar" + _id));
                costGO.SetActive(false);
            }catch {
                Debug.LogError(gameObject.name + PlayerPrefs.GetString("payCollar" + _id) + _pay);
            }
        }
        // When _pay is false, the price shows even if the parse above hid it.
        if (!_pay) {
            costGO.SetActive(true);
        }
        if (PlayerPrefs.HasKey("collar")) {
            Debug.LogError("COLLAR " + PlayerPrefs.GetInt("collar"));
            if (_id == PlayerPrefs.GetInt("collar")) {//*load*
                _select = true;
                galochlaGO.SetActive(true);
            }
        }
    }
}
