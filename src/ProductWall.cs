/*
 * Shows the state of one wall shop row. The price object is hidden when "payWall" plus idWall
 * parses as true. The check mark appears when the saved "wall" index equals idWall. ShopScript
 * calls SelectAndBay after every wall choice or purchase, and enabling the row calls it too.
 */
using UnityEngine;

public class ProductWall : MonoBehaviour {
	public GameObject galochlaGO;
	public GameObject costGO;
	
	public int idWall;

	
	public bool payWall;
	public bool startWall;
	
	bool selectWall;
	
	void OnEnable() {
		SelectAndBay();		
	}
	
	public void SelectAndBay(){
		galochlaGO.SetActive(false);
		selectWall = startWall;
		
		if(PlayerPrefs.HasKey("payWall" + idWall)){
			try{
				payWall = bool.Parse(PlayerPrefs.GetString("payWall" + idWall));
				costGO.SetActive(false);
			} catch {
				Debug.LogError(name + PlayerPrefs.GetString("payWall" + idWall) + payWall);
			}
			Debug.LogError(name + PlayerPrefs.GetString("payWall" + idWall) + payWall);
		} 
		
		// This runs after the parse, so a saved "false" turns the price object back on after it
		// was hidden above.
		if(!payWall){
			costGO.SetActive(true);
		}
		
		if(PlayerPrefs.HasKey("wall")){
			Debug.LogError("WALL " + PlayerPrefs.GetInt("wall"));
			if(idWall == PlayerPrefs.GetInt("wall")){
				selectWall = true;
				galochlaGO.SetActive(true);
			}
		}
	}
	

	

}
