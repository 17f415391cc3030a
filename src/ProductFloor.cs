/*
 * Same shop-item logic for floors. The "payFloor" + _id flag decides whether the price shows, and
 * the "floor" id decides which item gets the check mark.
 */
using UnityEngine;

public class ProductFloor : MonoBehaviour {
    public GameObject galochlaGO;
    public GameObject costGO;
    public int _id;
    public bool _pay;
    public bool _start;
    bool _select;

    void OnEnable() {
        SelectAndBay();
    }
    
    /// <summary>
    /// Public so that a caller can run it again after a purchase or a new choice to refresh both
    /// marks.
    /// </summary>
    public void SelectAndBay() {
        galochlaGO.SetActive(false);
        _select = _start;
        if (PlayerPrefs.HasKey("payFloor" + _id)) {
            try {
                // Parsing needs the text "True" or "False" in any case; other text falls to the
                // catch with _pay unchanged.
                _pay = bool.Parse(PlayerPrefs.GetString("payFloor" + _id));
                costGO.SetActive(false);
            } catch {
                Debug.LogError(gameObject.name + PlayerPrefs.GetString("payFloor" + _id) + _pay);
            }
            Debug.LogError(gameObject.name + PlayerPrefs.GetString("payFloor" + _id) + _pay);
        }
        if (!_pay) {
            costGO.SetActive(true);
        }
        if (PlayerPrefs.HasKey("floor")) {//*load*
            Debug.LogError("FLOOR " + PlayerPrefs.GetInt("floor"));
            if (_id == PlayerPrefs.GetInt("floor")) {//*load*
                _select = true;
                galochlaGO.SetActive(true);
            }
        }
    }
}
