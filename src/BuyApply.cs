/*
 * Runs a shop panel whose state lives in PlayerPrefs under the "CossackRuner" prefix. Awake shows
 * the saved balance and reapplies saved choices through SelectProdukt. SelectProdukt acts only on
 * the "Wall" category, showing one wall object and hiding the rest. BuyProduct and ApplyProduct
 * store the chosen product, id and price and swap the buy and apply buttons. BuyBtn or ApplyBtn
 * then saves the choice and sends "Shop" to ShopGO.
 */
using System;
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Sound")]
public class BuyApply : MonoBehaviour
{
	public AudioClip audioClip;
	
	public GameObject dontMoney;
	public GameObject ShopGO;
	
	public GameObject btnBuy;
	public GameObject btnApply;
	public GameObject lblMoney;
	
	public string product;
	public int id;
	public int money;

	public Product[] wall;
	public Product[] floor;
	public Product[] carpet;
	public Product[] hat;
	public Product[] collar;
	public Product[] catSkin;
	public Product[] goPlay;

	public UILabel uilMoney;

	[Serializable]
	public class Product
	{
		public GameObject _go;
		public Texture _bumpMap;
	}
	
	private MenuInt[] MIs;
	
	public int _money;

	private string idGamePrefab = "CossackRuner";
	
	void Awake () 
	{
		// BuyBtn later passes the new balance to the second MenuInt found here.
		MIs = FindObjectsOfType(typeof(MenuInt)) as MenuInt[];

		_money = PlayerPrefs.GetInt(idGamePrefab + "Money");
		uilMoney.text = _money.ToString();
		LoadProduct();
	}

	public void LoadProduct()
	{
		SelectProdukt("Wall", PlayerPrefs.GetInt(idGamePrefab + "Wall"));
		SelectProdukt("Floor", PlayerPrefs.GetInt(idGamePrefab + "Floor"));
		SelectProdukt("Carpet", PlayerPrefs.GetInt(idGamePrefab + "Carpet"));
		SelectProdukt("Hat", PlayerPrefs.GetInt(idGamePrefab + "Hat"));
		SelectProdukt("Collar", PlayerPrefs.GetInt(idGamePrefab + "Collar"));
		SelectProdukt("Skin", PlayerPrefs.GetInt(idGamePrefab + "Skin"));
		SelectProdukt("Play", PlayerPrefs.GetInt(idGamePrefab + "Play"));
	}
	
	void ApplyShop()
	{
	}
	
	/// <summary>
	/// _cnt indexes wall directly, so it must be within the array's bounds; PlayerPrefs.GetInt
	/// returns 0 for a missing key, so the first wall is shown by default.
	/// </summary>
	void SelectProdukt(string _product, int _cnt)
	{
		if(_product == "Wall")
		{
			Debug.Log (PlayerPrefs.GetInt(idGamePrefab + "Wall"));
			Debug.Log (wall[_cnt]._go.name);
			
			for(int i=0; i<wall.Length; i++)
			{
				wall[i]._go.SetActive(false);
			}
			wall[_cnt]._go.SetActive(true);
		}
	}
	
	public void BuyProduct(string _product, int _id, int _money)
	{
		NGUITools.SetActive(btnApply, false);
		NGUITools.SetActive(btnBuy, true);
		NGUITools.SetActive(lblMoney, true);
		
		lblMoney.GetComponent<UILabel>().text = _money.ToString() + "$";
		
		product = _product;
		id = _id;
		money = _money;
		
		SelectProdukt(_product, _id);
		
		Debug.Log ("Buy" + _product + _id + _money);
	}

	public void ApplyProduct(string _product, int _id)
	{
		NGUITools.SetActive(btnBuy, false);
		NGUITools.SetActive(lblMoney, false);
		NGUITools.SetActive(btnApply, true);
		
		Debug.Log ("ApplyClose" + _product + _id);
		product = _product;
		id = _id;
		
		SelectProdukt(_product, _id);
		
		Debug.Log ("Apply");
	}

	public void BuyBtn()
	{
		_money = PlayerPrefs.GetInt(idGamePrefab + "Money");

		// Example: with a balance of 100 and a price of 30, the argument expression lowers _money
		// to 70 before CntInt receives it. If MIs[1] itself can't be reached, the catch does that
		// subtraction instead.
		if(_money >= money)
		{
			try
			{
				MIs[1].CntInt("Money", _money -= money);
			}catch(Exception _e){
				_money -= money;
				Debug.LogError("Посмотреть цену"); // лог
			}

			
			// This key uses the GameObject's tag, while the save further down uses the product
			// name.
			PlayerPrefs.SetInt(idGamePrefab + tag, id);

			for(int i=0; i<wall.Length; i++)
			{
				wall[i]._go.SetActive(false);
			}
			wall[id]._go.SetActive(true);
			
			Debug.Log("BuyClose" + product + id + "Cost = " + money + "; Est = " + _money);
			// Records ownership per product and id, separately from the selected id saved under
			// the product name.
			PlayerPrefs.SetString(idGamePrefab + "pay" + product + id, "true");
			Debug.Log ("pay" + product + id + " = " + PlayerPrefs.GetString (idGamePrefab + "pay" + product + id));
			PlayerPrefs.SetInt(idGamePrefab + product, id);
			
			ShopGO.SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
		}else{
			Debug.Log ("Dont money");
			NGUITools.PlaySound(audioClip, volume, pitch);
			NGUITools.SetActive(dontMoney, true);
		}
		
		// Runs on both paths.
		uilMoney.text = _money.ToString();
		PlayerPrefs.SetInt(idGamePrefab + "Money", _money);
	}
	
	public void ApplyBtn()
	{
		PlayerPrefs.SetInt(idGamePrefab + product, id);
		ShopGO.SendMessage("Shop", SendMessageOptions.DontRequireReceiver);
	}
	
	public float volume = 1f;
	public float pitch = 1f;
}
