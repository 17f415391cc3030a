/*
 * Same shop-item logic for toys. The "play" + _id flag decides whether the price shows, and the
 * saved "play" id decides which item gets the check mark.
 */
using UnityEngine;
public class ProductPlay : MonoBehaviour {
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
        _select = _start;
        if (PlayerPrefs.HasKey("play" + _id)) {
            try {
                _pay = bool.Parse(PlayerPrefs.GetString("play" + _id));
                costGO.SetActive(false);
            } catch {
                Debug.LogError(gameObject.name + PlayerPrefs.GetString("play" + _id) + _pay);
            }
            Debug.LogError(gameObject.name + PlayerPrefs.GetString("play" + _id) + _pay);
        }
		Debug.LogError(!_pay);
        // A toy with no saved flag and _pay unset in the inspector always shows its price.
        if (!_pay) {
            costGO.SetActive(true);
        }
        // The check mark appears only on the item whose _id equals the saved "play" value; a
        // missing key leaves every mark hidden.
        if (PlayerPrefs.HasKey("play")) {//*load*
            Debug.LogError("play " + PlayerPrefs.GetInt("play"));
            if (_id == PlayerPrefs.GetInt("play")) {//*load*
                _select = true;
                galochlaGO.SetActive(true);
            }
        }
    }
}
