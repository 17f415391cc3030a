/*
 * Marks one carpet in a shop list when enabled. A price object shows unless the saved "payCarpet"
 * + _id flag parses as true, and a check mark shows when the saved "carpet" id equals _id.
 */
using UnityEngine;

public class ProductCarpet : MonoBehaviour {

    public GameObject costGO;
    public GameObject galochlaGO;
    public int _id;
    public bool _pay;
    public bool _start;
    bool _select;

    void OnEnable() {
        SelectAndBay();
    }
   
    public void SelectAndBay() {
        galochlaGO.SetActive(false);
        // _select starts from the inspector's _start and becomes true for the saved choice. Only
        // this object reads it.
        _select = _start;
        if (PlayerPrefs.HasKey("payCarpet" + _id)) {
            // A saved "False" hides the price here, then !_pay shows it again. A value that fails
            // to parse keeps the inspector's _pay.
            try {
                _pay = bool.Parse(PlayerPrefs.GetString("payCarpet" + _id));
                costGO.SetActive(false);
            } catch {
                Debug.LogError(gameObject.name + PlayerPrefs.GetString("payCarpet" + _id) + _pay);
            }
            Debug.LogError(gameObject.name + PlayerPrefs.GetString("payCarpet" + _id) + _pay);
        }
        if (!_pay) {
            costGO.SetActive(true);
        }
        if (PlayerPrefs.HasKey("carpet")) {//*load*
            if (_id == PlayerPrefs.GetInt("carpet")) {//*load*
                _select = true;
                galochlaGO.SetActive(true);
            }
        }
    }
}
