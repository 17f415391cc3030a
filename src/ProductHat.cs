/*
 * Same shop-item logic for hats. The "payHat" + _id flag decides whether the price shows, and the
 * "hat" id decides which item gets the check mark.
 */
using UnityEngine;

public class ProductHat : MonoBehaviour {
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
        // _select is reset from _start on each enable, before the saved choice can set it to true.
        _select = _start;
        if (PlayerPrefs.HasKey("payHat" + _id)) {
            try {
                _pay = bool.Parse(PlayerPrefs.GetString("payHat" + _id));
                costGO.SetActive(false);
            } catch {
                Debug.LogError(gameObject.name + PlayerPrefs.GetString("payHat" + _id) + _pay);
            }
            Debug.LogError(gameObject.name + PlayerPrefs.GetString("payHat" + _id) + _pay);
            
        }
        if (!_pay) {
            costGO.SetActive(true);
        }
        // With no saved "hat" key, every hat keeps its check mark hidden.
        if (PlayerPrefs.HasKey("hat")) {//*load*
            Debug.LogError("Hat " + PlayerPrefs.GetInt("hat"));
            if (_id == PlayerPrefs.GetInt("hat")) {//*load*
                _select = true;
                galochlaGO.SetActive(true);
            }
        }
    }
}
