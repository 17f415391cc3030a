/*
 * Shows the state of one cat-skin shop row. The price object is shown unless PlayerPrefs records
 * the skin as bought under "payCatSkin" plus _id. The check mark is shown when the saved "catSkin"
 * index equals _id. The row refreshes on enable and whenever ShopScript calls SelectAndBay.
 */
using UnityEngine;

public class ProductSkin : MonoBehaviour {
	public GameObject costGO;
	public GameObject galochlaGO;
	
	public int _id;

	
	public bool _pay;
	public bool _start;	//  ѕроверка на старт.
	bool _select;

	void OnEnable() {
		SelectAndBay();		
	}


	public void SelectAndBay(){
		galochlaGO.SetActive(false);
		_select = _start;

		if(PlayerPrefs.HasKey("payCatSkin" + _id)){
			try{
				// If the stored text does not parse, the catch only logs. The price object is then
				// neither hidden here nor changed from _pay's current value.
				_pay = bool.Parse(PlayerPrefs.GetString("payCatSkin" + _id));
				costGO.SetActive(false);
			} catch {
				Debug.LogError(name + PlayerPrefs.GetString("payCatSkin" + _id) + _pay);
			}
		} 

		// This runs after the parse, so a stored "false" shows the price again after it was hidden
		// above.
		if(!_pay){
			costGO.SetActive(true);
		}

		if(PlayerPrefs.HasKey("catSkin")){
			if(_id == PlayerPrefs.GetInt("catSkin")){
				_select = true;
				galochlaGO.SetActive(true);
			}
		}
	}





}
