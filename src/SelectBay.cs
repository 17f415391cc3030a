/*
 * Shows exactly one shop page: every shopPay entry is hidden, then the requested index is
 * activated (CNT at start, or the index given by ShopScript).
 */
using UnityEngine;

public class SelectBay : MonoBehaviour {
	public GameObject[] shopPay;

	
	public int CNT;  // π  отобажени€ магазина.


	public void Start(){
		SelectBayCnt(CNT);
	}

	public void SelectBayCnt(int _cnt){
		for(int i = 0; i < shopPay.Length; i++){
			shopPay[i].SetActive(false);
		}
		shopPay[_cnt].SetActive(true);
	}
	


	

}
