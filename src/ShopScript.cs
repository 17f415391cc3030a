/*
 * Runs the cosmetic shop for walls, floor, carpets, hats, collars, cat skins and play items,
 * keeping ownership and the current choice in PlayerPrefs. Start loads ownership flags and saved
 * indices and applies the saved look to the scene. Taps are raycast, and the hit collider's name
 * is dispatched by SelectBtnShop. Item buttons preview through SelectProdukt, which saves the
 * choice at once, refreshes the matching Product* rows and sets the shared Apply/Buy buttons
 * through ApplyBuy. nameProdukt and cntProdukt hold the last previewed item for Buy and Apply. The
 * *Close fields hold the choice that closing the shop, or Escape in the Lobby scene, reapplies.
 */
using UnityEngine;

public class ShopScript : MonoBehaviour {

	
	/// <summary>
	/// These are the objects that make up the visible shop; they are always toggled together to
	/// open or close it.
	/// </summary>
	public GameObject[] shopVis;
	/// <summary>
	/// Apply and buy are single buttons shared by every category, and ApplyBuy shows one of them
	/// and hides the other.
	/// </summary>
	public GameObject apply;
	public GameObject buy;
	
	/// <summary>
	/// One shop entry. _go is the scene object that gets _bumpMap as its main texture, and _cost is
	/// compared with the Money balance. _pay marks ownership, and _select is set in Start for the
	/// saved choice.
	/// </summary>
	[System.Serializable]
	public class Product{
		public GameObject _go;
		public Texture _bumpMap;
		public int _cost;
		public bool _pay;
		public bool _select;
		
	}
	
	/// <summary>
	/// Each array is indexed by the item number used in button names such as "1_3" and in keys such
	/// as "payWall3". A saved choice must be a valid index into its array, or the lookups below
	/// throw.
	/// </summary>
	public Product[] wall;
	public Product[] floor;
	public Product[] carpet;
	public Product[] hat;
	public Product[] collar;
	public Product[] catSkin;
	public Product[] goPlay;
	
	void Start() {
		// With shopVisible false, the shop starts closed; otherwise the objects keep their scene
		// state.
		if(!shopVisible){
			for(int i = 0; i < shopVis.Length; i++){
				shopVis[i].SetActive(false);
			}
		} 

		// The MenuInt objects are collected once here. SelectBay later charges through the second
		// entry, so a purchase needs at least two MenuInt objects in the scene.
		MIs = FindObjectsOfType(typeof(MenuInt)) as MenuInt[];


		// Each category loop does two things per index: it loads the ownership flag, then it marks
		// the saved choice.
		for(int i = 0; i < wall.Length; i++){
			
			// проверка оплаты.
			try{
				// bool.Parse throws when the stored string is not a Boolean word. The catch only
				// logs, so the flag keeps its Inspector value.
				wall[i]._pay = bool.Parse(PlayerPrefs.GetString("payWall" + i));
			} catch {
				Debug.Log(PlayerPrefs.GetString("payWall" + i) +" Wall " + i);
			}
			
			// ’рамим или нет.
			if(i == PlayerPrefs.GetInt("wall")){
				// GetInt returns 0 for a missing key, so with no saved wall, item 0 is marked and
				// ApplyBuy sets the buttons from its ownership.
				wall[i]._select = true;
				ApplyBuy("wall", i);
			}
		}
		
		// Only a saved choice changes the scene. Its texture is put on item 0's object, and
		// wallClose remembers it for closing. Example: a saved wall of 4 puts wall[4]._bumpMap on
		// wall[0]._go.
		if(PlayerPrefs.HasKey("wall")){
			wall[0]._go.renderer.material.mainTexture = wall[PlayerPrefs.GetInt("wall")]._bumpMap;		
				wallClose = PlayerPrefs.GetInt("wall");	
		}
		
		// Floors load the same way as walls, with keys "payFloor" plus the index and "floor", and
		// the saved texture also lands on item 0's object.
		for(int i = 0; i < floor.Length; i++){
			try{
				floor[i]._pay = bool.Parse(PlayerPrefs.GetString("payFloor" + i));
			} catch {
				Debug.Log(PlayerPrefs.GetString("payFloor" + i) + " Floor " + i);
			}
			if(i == PlayerPrefs.GetInt("floor")){
				floor[i]._select = true;
				ApplyBuy("floor", i);
			}
		}
		
		if(PlayerPrefs.HasKey("floor")){
			floor[0]._go.renderer.material.mainTexture = floor[PlayerPrefs.GetInt("floor")]._bumpMap;
			floorClose = PlayerPrefs.GetInt("floor");
		}
		
		// Carpets load ownership from "payCarpet" plus the index; a parse failure is logged with
		// only the stored text and the index.
		for(int i = 0; i < carpet.Length; i++){
			// проверка оплаты.
			try{
				carpet[i]._pay = bool.Parse(PlayerPrefs.GetString("payCarpet" + i));
			} catch {
				Debug.Log(PlayerPrefs.GetString("payCarpet" + i) + i);
			}
			
			
			
			
			// ’рамим или нет									
			if(i == PlayerPrefs.GetInt("carpet")){
				carpet[i]._select = true;
				ApplyBuy("carpet", i);
			}
		}
		
		if(PlayerPrefs.HasKey("carpet")){
			int _c = PlayerPrefs.GetInt("carpet");
			
			// Indices 0–2 show item 0's object and hide item 3's; indices 3–8 do the reverse; any
			// other index changes neither. The texture then goes on the chosen item's own object.
			// Example: a saved 5 hides carpet[0]._go, shows carpet[3]._go and textures
			// carpet[5]._go. Any saved value in 0–8 touches items 0 and 3, so the array needs at
			// least four entries.
			if(_c == 0 || _c == 1 || _c == 2){
				carpet[0]._go.SetActive(true);
				carpet[3]._go.SetActive(false);				
			}
			if(_c == 3 || _c == 4 || _c == 5 || _c == 6 || _c == 7 || _c == 8){
				carpet[0]._go.SetActive(false);
				carpet[3]._go.SetActive(true);				
			}
			carpet[_c]._go.renderer.material.mainTexture = carpet[_c]._bumpMap;
			carpetClose = _c;
		}
		
		// Hats, collars and cat skins load the same way but report parse failures with LogError
		// instead of Log.
		for(int i = 0; i < hat.Length; i++){
			// проверка оплаты.
			try{
				hat[i]._pay = bool.Parse(PlayerPrefs.GetString("payHat" + i));
			} catch {
				Debug.LogError(PlayerPrefs.GetString("payHat" + i) + i);
			}
			
			
			// ’рамим или нет
			if(i == PlayerPrefs.GetInt("hat")){
				hat[i]._select = true;
				ApplyBuy("hat", i);
			}
		}
		
		if(PlayerPrefs.HasKey("hat")){
			int _c = PlayerPrefs.GetInt("hat");
			// Every hat is hidden first, so after this only the saved hat is visible and textured.
			for(int i = 0; i < hat.Length; i++){
				hat[i]._go.SetActive(false);
			}
			
			hat[_c]._go.SetActive(true);
			hat[_c]._go.renderer.material.mainTexture = hat[_c]._bumpMap;
			hatClose = _c;
		}
		
		for(int i = 0; i < collar.Length; i++){
			// проверка оплаты.
			try{
				collar[i]._pay = bool.Parse(PlayerPrefs.GetString("payCollar" + i));
			} catch {
				Debug.LogError(PlayerPrefs.GetString("payCollar" + i) + i);
			}
			
			
			// ’рамим или нет
			if(i == PlayerPrefs.GetInt("collar")){
				collar[i]._select = true;
				ApplyBuy("collar", i);
			}
		}
		
		if(PlayerPrefs.HasKey("collar")){
			int _c = PlayerPrefs.GetInt("collar");
			// Collars use the same hide-all, show-one step as hats.
			for(int i = 0; i < collar.Length; i++){
				collar[i]._go.SetActive(false);
			}
			
			collar[_c]._go.SetActive(true);
			collar[_c]._go.renderer.material.mainTexture = collar[_c]._bumpMap;
			collarClose = _c;
		}
		
		
		for(int i = 0; i < catSkin.Length; i++){
			// проверка оплаты.
			try{
				catSkin[i]._pay = bool.Parse(PlayerPrefs.GetString("payCatSkin" + i));
			} catch {
				Debug.LogError(PlayerPrefs.GetString("payCatSkin" + i) + i);
			}
			
			
			// ’рамим или нет
			if(i == PlayerPrefs.GetInt("catSkin")){
				// Every ApplyBuy call overwrites the shared buttons. After Start, the last
				// category whose saved index fell inside its array decides their state; that is
				// cat skins when their saved index is valid.
				catSkin[i]._select = true;
				ApplyBuy("catSkin", i);
			}
		}
		
		if(PlayerPrefs.HasKey("catSkin")){
			int _c = PlayerPrefs.GetInt("catSkin");
			// Start hides every skin and shows the saved one; later choices in SelectProdukt
			// change only the skin's texture.
			for(int i = 0; i < catSkin.Length; i++){
				catSkin[i]._go.SetActive(false);
			}
			
			catSkin[_c]._go.SetActive(true);
			catSkin[_c]._go.renderer.material.mainTexture = catSkin[_c]._bumpMap;
			catSkinClose = _c;
		}
		
		
		
		
		
		
	}
	
	/// <summary>
	/// Each category's committed choice. Apply and successful purchases set these fields, and
	/// closing the shop or pressing Escape reapplies them, replacing any unbought preview.
	/// playClose is set the same way, but closing always reapplies play item 0.
	/// </summary>
	public int wallClose;
	public int floorClose;
	public int carpetClose;
	public int hatClose;
	public int collarClose;
	public int catSkinClose;
	public int playClose;

	void Update(){


		// Escape acts only in the scene named "Lobby", and there it does the same as the shopClose
		// button.
		if(Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "Lobby"){
			
			SelectProdukt("wall", wallClose);
			SelectProdukt("floor", floorClose);
			SelectProdukt("carpet", carpetClose);
			SelectProdukt("hat", hatClose);
			SelectProdukt("collar", collarClose);
			SelectProdukt("catSkin", catSkinClose);
			SelectProdukt("play", 0);
			
			for(int i = 0; i < shopVis.Length; i++){
				shopVis[i].SetActive(false);
			}
		}


		if(Input.touchCount == 0 && !downMouse){
			downMouse = false;
		}
		// A release of any finger opens whatever lies under the pointer.
		if(Input.touchCount > 0){
			for(int i =0; i< Input.touchCount; i++){
				if(Input.GetTouch(i).phase == TouchPhase.Began){
					downMouse = true;
				}
				// Every touch that ends this frame triggers its own raycast. BtnShop uses the same
				// pointer position, so two fingers lifted together hit the same collider twice.
				if(Input.GetTouch(i).phase == TouchPhase.Ended){
					downMouse = false;
					BtnShop();	
				}
				
			}
			
		}	
	}


	
	bool downMouse;
	/// <summary>
	/// Casts a ray from the main camera through Input.mousePosition rather than the touch's own
	/// position. The name of the nearest collider hit is passed on as a button name. Only the
	/// object named "_Shop" acts on it, so other copies of this script ignore taps.
	/// </summary>
	void BtnShop(){
		RaycastHit hit;
		// ≈сли коллайдер
		Ray _ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if(Physics.Raycast(_ray, out hit)){
			Debug.Log(hit.collider.name + "==" + this.gameObject.name);
			if(this.gameObject.name == "_Shop"){
				Debug.Log(hit.collider.name + "==" + this.gameObject.name);
				SelectBtnShop(hit.collider.name);
			}
		}
	}
	
	/// <summary>
	/// Opens the shop exactly as if the "Shop" collider had been tapped.
	/// </summary>
	void Shop(){
		SelectBtnShop("Shop");
	}
	
	/// <summary>
	/// Dispatches on a collider or button name; any name not listed here does nothing.
	/// </summary>
	void SelectBtnShop(string _nameBtn){
		switch (_nameBtn){
			case "Shop":
			
				for(int i = 0; i < shopVis.Length; i++){
					shopVis[i].SetActive(true);
				}
				break;

			// Closing reapplies the saved choices, which also writes them back to PlayerPrefs
			// through SelectProdukt.
			case "shopClose":
				SelectProdukt("wall", wallClose);
				SelectProdukt("floor", floorClose);
				SelectProdukt("carpet", carpetClose);
				SelectProdukt("hat", hatClose);
				SelectProdukt("collar", collarClose);
				SelectProdukt("catSkin", catSkinClose);
				SelectProdukt("play", 0);

				for(int i = 0; i < shopVis.Length; i++){
					shopVis[i].SetActive(false);
				}
				break;

			// Buy charges for whichever item was last previewed through SelectProdukt.
			case "Buy":
				SelectBay();
				break;
				
			// Apply keeps the owned item shown as the choice restored when the shop closes.
			case "Apply":
				// Apply only records the current preview and hides the shop. The choice itself was
				// already written to PlayerPrefs when the item was previewed.
				if(nameProdukt == "wall") wallClose = cntProdukt;
				if(nameProdukt == "floor") floorClose = cntProdukt;
				if(nameProdukt == "carpet") carpetClose = cntProdukt;
				if(nameProdukt == "hat") hatClose = cntProdukt;
				if(nameProdukt == "collar") collarClose = cntProdukt;
				if(nameProdukt == "catSkin") catSkinClose = cntProdukt;
				if(nameProdukt == "play") playClose = cntProdukt;
			for(int i = 0; i < shopVis.Length; i++){
				shopVis[i].SetActive(false);
			}
				break;

			

			// The tab buttons buy1-b1 to buy1-b7 switch SelectBay to pages 0–6 and set Apply/Buy
			// from that category's saved choice. Without a SelectBay object in the scene, the cast
			// yields null and the call throws.
			case "buy1-b1":

				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(0);

				// With no saved wall, the Apply/Buy buttons keep their previous state.
				if(PlayerPrefs.HasKey("wall")){
					ApplyBuy("wall", PlayerPrefs.GetInt("wall"));
				}
				break;

			case "buy1-b2":
				
				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(1);
				
				if(PlayerPrefs.HasKey("floor")){
					ApplyBuy("floor", PlayerPrefs.GetInt("floor"));
				}
				break;


			case "buy1-b3":
				
				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(2);
				
				if(PlayerPrefs.HasKey("carpet")){
					ApplyBuy("carpet", PlayerPrefs.GetInt("carpet"));
				}
				break;

			case "buy1-b4":
				
				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(3);
				
				if(PlayerPrefs.HasKey("hat")){
					ApplyBuy("hat", PlayerPrefs.GetInt("hat"));
				}
				break;

			case "buy1-b5":
				
				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(4);
				
				if(PlayerPrefs.HasKey("collar")){
					ApplyBuy("collar", PlayerPrefs.GetInt("collar"));
				}
				break;

			case "buy1-b6":
				
				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(5);
				
				if(PlayerPrefs.HasKey("catSkin")){
					ApplyBuy("catSkin", PlayerPrefs.GetInt("catSkin"));
				}
				break;

			case "buy1-b7":
				
				(FindObjectOfType(typeof(SelectBay)) as SelectBay).SelectBayCnt(6);
				// The play tab always checks play item 0, whatever choice was saved.
				ApplyBuy("play", 0);
				break;



			// Item buttons are named category_index: 1 wall, 2 floor, 3 carpet, 4 hat, 5 collar, 6
			// cat skin, 7 play. Example: "3_5" previews carpet 5. Floors go up to 5; the other
			// categories go up to 8.
			case "1_0":
				SelectProdukt("wall", 0);
				break;
				
			case "1_1":
				SelectProdukt("wall", 1);
				break;
				
			case "1_2":
				SelectProdukt("wall", 2);
				break;
				
			case "1_3":
				SelectProdukt("wall", 3);
				break;
				
			case "1_4":
				SelectProdukt("wall", 4);
				break;
				
			case "1_5":
				SelectProdukt("wall", 5);
				break;
				
			case "1_6":
				SelectProdukt("wall", 6);
				break;
				
			case "1_7":
				SelectProdukt("wall", 7);
				break;
				
			case "1_8":
				SelectProdukt("wall", 8);
				break;
				
			case "2_0":
				SelectProdukt("floor", 0);
				break;
				
			case "2_1":
				SelectProdukt("floor", 1);
				break;
				
			case "2_2":
				SelectProdukt("floor", 2);
				break;
				
			case "2_3":
				SelectProdukt("floor", 3);
				break;
				
			case "2_4":
				SelectProdukt("floor", 4);
				break;
				
			case "2_5":
				SelectProdukt("floor", 5);
				break;
				
			case "3_0":
				SelectProdukt("carpet", 0);
				break;
				
			case "3_1":
				SelectProdukt("carpet", 1);
				break;
				
			case "3_2":
				SelectProdukt("carpet", 2);
				break;
				
			case "3_3":
				SelectProdukt("carpet", 3);
				break;
				
			case "3_4":
				SelectProdukt("carpet", 4);
				break;
				
			case "3_5":
				SelectProdukt("carpet", 5);
				break;
				
			case "3_6":
				SelectProdukt("carpet", 6);
				break;
				
			case "3_7":
				SelectProdukt("carpet", 7);
				break;
				
			case "3_8":
				SelectProdukt("carpet", 8);
				break;
				
			case "4_0":
				SelectProdukt("hat", 0);
				break;
				
			case "4_1":
				SelectProdukt("hat", 1);
				break;
				
			case "4_2":
				SelectProdukt("hat", 2);
				break;
				
			case "4_3":
				SelectProdukt("hat", 3);
				break;
				
			case "4_4":
				SelectProdukt("hat", 4);
				break;
				
			case "4_5":
				SelectProdukt("hat", 5);
				break;
				
			case "4_6":
				SelectProdukt("hat", 6);
				break;
				
			case "4_7":
				SelectProdukt("hat", 7);
				break;
				
			case "4_8":
				SelectProdukt("hat", 8);
				break;
				
			case "5_0":
				SelectProdukt("collar", 0);
				break;
				
			case "5_1":
				SelectProdukt("collar", 1);
				break;
				
			case "5_2":
				SelectProdukt("collar", 2);
				break;
				
			case "5_3":
				SelectProdukt("collar", 3);
				break;
				
			case "5_4":
				SelectProdukt("collar", 4);
				break;
				
			case "5_5":
				SelectProdukt("collar", 5);
				break;
				
			case "5_6":
				SelectProdukt("collar", 6);
				break;
				
			case "5_7":
				SelectProdukt("collar", 7);
				break;
				
			case "5_8":
				SelectProdukt("collar", 8);
				break;
				
			case "6_0":
				SelectProdukt("catSkin", 0);
				break;
				
			case "6_1":
				SelectProdukt("catSkin", 1);
				break;
				
			case "6_2":
				SelectProdukt("catSkin", 2);
				break;
				
			case "6_3":
				SelectProdukt("catSkin", 3);
				break;
				
			case "6_4":
				SelectProdukt("catSkin", 4);
				break;
				
			case "6_5":
				SelectProdukt("catSkin", 5);
				break;
				
			case "6_6":
				SelectProdukt("catSkin", 6);
				break;
				
			case "6_7":
				SelectProdukt("catSkin", 7);
				break;
				
			case "6_8":
				SelectProdukt("catSkin", 8);
				break;
				
			case "7_0":
				SelectProdukt("play", 0);
				break;
				
			case "7_1":
				SelectProdukt("play", 1);
				break;
				
			case "7_2":
				SelectProdukt("play", 2);
				break;
				
			case "7_3":
				SelectProdukt("play", 3);
				break;
				
			case "7_4":
				SelectProdukt("play", 4);
				break;
				
			case "7_5":
				SelectProdukt("play", 5);
				break;
				
			case "7_6":
				SelectProdukt("play", 6);
				break;
				
			case "7_7":
				SelectProdukt("play", 7);
				break;
				
			case "7_8":
				SelectProdukt("play", 8);
				break;
			
		}
	}
	
	
	/// <summary>
	/// Previews one item: it shows the item, saves its index under the category key at once,
	/// refreshes every matching Product* row, sets Apply/Buy and stores the pair in
	/// nameProdukt/cntProdukt. The index is saved before the rows refresh because the rows read
	/// that key to place their check mark.
	/// </summary>
	void SelectProdukt(string _name, int _cnt){
		//   стены
		if(_name == "wall"){

			// An index outside the wall array throws here, before anything is saved.
			wall[_cnt]._go.renderer.material.mainTexture = wall[_cnt]._bumpMap;	// ѕрименили текстуру.	
			PlayerPrefs.SetInt("wall", _cnt);					// —охранили выбор.
			
			// FindObjectsOfType returns only active objects. Rows on hidden pages update through
			// their own OnEnable when their page is shown.
			ProductWall[] _pw = FindObjectsOfType(typeof(ProductWall)) as ProductWall[];
			for(int i = 0; i < _pw.Length; i++){
				_pw[i].SelectAndBay();
			}

			// ѕроверка наличи€.
			ApplyBuy("wall", _cnt);

			nameProdukt = "wall";
			cntProdukt = _cnt;
		}
		
		//  ѕол
		if(_name == "floor"){

			floor[_cnt]._go.renderer.material.mainTexture = floor[_cnt]._bumpMap;	// ѕрименили текстуру.	
			PlayerPrefs.SetInt("floor", _cnt);					// —охранили выбор.
			
			ProductFloor[] _pf = FindObjectsOfType(typeof(ProductFloor)) as ProductFloor[];
			for(int i = 0; i < _pf.Length; i++){
				_pf[i].SelectAndBay();
			}

			
			ApplyBuy("floor", _cnt);

			nameProdukt = "floor";
			cntProdukt = _cnt;
		}
		
		//  ¬трезь или коврик
		if(_name == "carpet"){
			
			// Uses the same 0–2 / 3–8 split between item 0's and item 3's objects as Start.
			if(_cnt == 0 || _cnt == 1  || _cnt == 2){
				carpet[0]._go.SetActive(true);
				carpet[3]._go.SetActive(false);				
			}
			if(_cnt == 3 || _cnt == 4 || _cnt == 5 || _cnt == 6 || _cnt == 7 || _cnt == 8){
				carpet[0]._go.SetActive(false);
				carpet[3]._go.SetActive(true);				
			}
			carpet[_cnt]._go.renderer.material.mainTexture = carpet[_cnt]._bumpMap;	// ѕрименили текстуру.	
			PlayerPrefs.SetInt("carpet", _cnt);					// —охранили выбор.
			
			
			ProductCarpet[] _pc = FindObjectsOfType(typeof(ProductCarpet)) as ProductCarpet[];
			for(int i = 0; i < _pc.Length; i++){
				_pc[i].SelectAndBay();
			}

			
			ApplyBuy("carpet", _cnt);

			nameProdukt = "carpet";
			cntProdukt = _cnt;
		}
		
		// Ўапки котам.
		if(_name == "hat"){
			
			Debug.Log("Нужно както тут показывать правильный hat******" + _cnt);
			// Exactly one hat object stays active after this loop.
			for(int i = 0; i < hat.Length; i++){
				hat[i]._go.SetActive(false);
			}			
			hat[_cnt]._go.SetActive(true);			
			hat[_cnt]._go.renderer.material.mainTexture = hat[_cnt]._bumpMap;	// ѕрименили текстуру.	
			PlayerPrefs.SetInt("hat", _cnt);					// —охранили выбор.
			
			
			ProductHat[] _ph = FindObjectsOfType(typeof(ProductHat)) as ProductHat[];
			for(int i = 0; i < _ph.Length; i++){
				_ph[i].SelectAndBay();
			}

			
			ApplyBuy("hat", _cnt);
			
			nameProdukt = "hat";
			cntProdukt = _cnt;
		}
		
		
		// ѕоводок котам.
		if(_name == "collar"){
			
			Debug.Log("Нужно както тут показывать правильный collar******" + _cnt);
			for(int i = 0; i < collar.Length; i++){
				collar[i]._go.SetActive(false);
			}			
			collar[_cnt]._go.SetActive(true);			
			collar[_cnt]._go.renderer.material.mainTexture = collar[_cnt]._bumpMap;	// ѕрименили текстуру.	
			PlayerPrefs.SetInt("collar", _cnt);					// —охранили выбор.
			
			
			ProductCollar[] _pcl = FindObjectsOfType(typeof(ProductCollar)) as ProductCollar[];
			for(int i = 0; i < _pcl.Length; i++){
				_pcl[i].SelectAndBay();
			}

			
			ApplyBuy("collar", _cnt);
			
			nameProdukt = "collar";
			cntProdukt = _cnt;
		}
		
		
		// Skin котам.
		if(_name == "catSkin"){
			
			Debug.Log("Нужно както тут показывать правильный skin  ******" + _cnt);
			// Only the texture changes here; which skin object is active stays as Start left it.
			catSkin[_cnt]._go.renderer.material.mainTexture = catSkin[_cnt]._bumpMap;	// ѕрименили текстуру.	
			PlayerPrefs.SetInt("catSkin", _cnt);					// —охранили выбор.
			
			
			ProductSkin[] _ps = FindObjectsOfType(typeof(ProductSkin)) as ProductSkin[];
			for(int i = 0; i < _ps.Length; i++){
				_ps[i].SelectAndBay();
			}

			
			ApplyBuy("catSkin", _cnt);
			
			nameProdukt = "catSkin";
			cntProdukt = _cnt;
		}
		
		
		// Play items only save the choice and refresh ProductPlay rows; nothing is shown or
		// retextured.
		if(_name == "play"){
			Debug.Log("игра  ******" + _cnt);
			PlayerPrefs.SetInt("play", _cnt);					// —охранили выбор.
			
			
			ProductPlay[] _pp = FindObjectsOfType(typeof(ProductPlay)) as ProductPlay[];
			for(int i = 0; i < _pp.Length; i++){
				_pp[i].SelectAndBay();
			}

			
			ApplyBuy("play", _cnt);
			
			nameProdukt = "play";
			cntProdukt = _cnt;
		}
	}
	
	
	/// <summary>
	/// Shows Apply when the item is owned and Buy otherwise. An unknown category leaves both
	/// buttons as they are, and an index outside the array throws.
	/// </summary>
	void ApplyBuy(string _name, int _cnt){
		if(_name == "wall"){
			if(wall[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}
		
		if(_name == "floor"){
			if(floor[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}
		
		if(_name == "carpet"){
			if(carpet[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}

		if(_name == "hat"){
			if(hat[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}

		if(_name == "collar"){
			if(collar[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}
		
		
		if(_name == "catSkin"){
			if(catSkin[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}
		
		if(_name == "play"){
			if(goPlay[_cnt]._pay){
				apply.SetActive(true);
				buy.SetActive(false);
			} else {
				apply.SetActive(false);
				buy.SetActive(true);
			}
		}

	}
	
	
	// ¬ыбор платной покупки 
	void SelectBay(){
		// —колько денег.
		int _mon = PlayerPrefs.GetInt("Money");
		
		
		// » если хватает денег выбрать покупку.
		if(nameProdukt == "wall"){
			// A purchase happens only when the price fits the Money balance and the item is not
			// already owned; otherwise nothing changes. Example: with Money 100 and cost 30, the
			// expression _mon -= cost yields 70, and 70 is passed to MIs[1].CntInt as the new
			// balance.
			if(wall[cntProdukt]._cost <= _mon && !wall[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= wall[cntProdukt]._cost);
				wall[cntProdukt]._pay = true;
				
				// Ownership is stored as the string "true" under "payWall" plus the index, the key
				// that Start and ProductWall parse.
				PlayerPrefs.SetString("payWall" + cntProdukt, "true");
				
				
				
				// Refreshing the rows hides the price object of the bought wall on every active
				// row.
				ProductWall[] _pw = FindObjectsOfType(typeof(ProductWall)) as ProductWall[];
				for(int i = 0; i < _pw.Length; i++){
					_pw[i].SelectAndBay();
				}
				
				ApplyBuy("wall", cntProdukt);
				// Setting wallClose makes the purchase the choice that closing the shop restores.
				wallClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payWall" + cntProdukt);
			}
		}
		if(nameProdukt == "floor"){
			// Floors are bought with the same steps as walls, using key "payFloor" plus the index.
			if(floor[cntProdukt]._cost <= _mon && !floor[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= floor[cntProdukt]._cost);
				floor[cntProdukt]._pay = true;
				
				PlayerPrefs.SetString("payFloor" + cntProdukt, "true");
				
				
				
				ProductFloor[] _pf = FindObjectsOfType(typeof(ProductFloor)) as ProductFloor[];
				for(int i = 0; i < _pf.Length; i++){
					_pf[i].SelectAndBay();
				}
				
				ApplyBuy("floor", cntProdukt);
				floorClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payFloor" + cntProdukt);
			}
		}
		if(nameProdukt == "carpet"){
			// Carpets are bought with the same steps, using key "payCarpet" plus the index.
			if(carpet[cntProdukt]._cost <= _mon && !carpet[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= carpet[cntProdukt]._cost);
				carpet[cntProdukt]._pay = true;
				
				PlayerPrefs.SetString("payCarpet" + cntProdukt, "true");
				
				
				ProductCarpet[] _pc = FindObjectsOfType(typeof(ProductCarpet)) as ProductCarpet[];
				for(int i = 0; i < _pc.Length; i++){
					_pc[i].SelectAndBay();
				}
				
				ApplyBuy("carpet", cntProdukt);
				carpetClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payCarpet" + cntProdukt);
			}
		}
		
		
		if(nameProdukt == "hat"){
			// Hats are bought with the same steps, using key "payHat" plus the index.
			if(hat[cntProdukt]._cost <= _mon && !hat[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= hat[cntProdukt]._cost);
				hat[cntProdukt]._pay = true;
				
				PlayerPrefs.SetString("payHat" + cntProdukt, "true");
				
				
				ProductHat[] _ph = FindObjectsOfType(typeof(ProductHat)) as ProductHat[];
				for(int i = 0; i < _ph.Length; i++){
					_ph[i].SelectAndBay();
				}
				
				ApplyBuy("hat", cntProdukt);
				hatClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payCarpet" + cntProdukt);
			}
		}
		
		if(nameProdukt == "collar"){
			// Collars are bought with the same steps, using key "payCollar" plus the index.
			if(collar[cntProdukt]._cost <= _mon && !collar[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= collar[cntProdukt]._cost);
				collar[cntProdukt]._pay = true;
				
				PlayerPrefs.SetString("payCollar" + cntProdukt, "true");
				
				
				ProductCollar[] _pcl = FindObjectsOfType(typeof(ProductCollar)) as ProductCollar[];
				for(int i = 0; i < _pcl.Length; i++){
					_pcl[i].SelectAndBay();
				}
				
				ApplyBuy("collar", cntProdukt);
				collarClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payCollar" + cntProdukt);
			}
		}
		
		
		if(nameProdukt == "catSkin"){
			// Cat skins are bought with the same steps, using the "payCatSkin" key that
			// ProductSkin parses.
			if(catSkin[cntProdukt]._cost <= _mon && !catSkin[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= catSkin[cntProdukt]._cost);
				catSkin[cntProdukt]._pay = true;
				
				PlayerPrefs.SetString("payCatSkin" + cntProdukt, "true");
				
				
				ProductSkin[] _ps = FindObjectsOfType(typeof(ProductSkin)) as ProductSkin[];
				for(int i = 0; i < _ps.Length; i++){
					_ps[i].SelectAndBay();
				}
				
				ApplyBuy("catSkin", cntProdukt);
				catSkinClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payCatSkin" + cntProdukt);
			}
		}
		
		
		if(nameProdukt == "play"){
			if(goPlay[cntProdukt]._cost <= _mon && !goPlay[cntProdukt]._pay){
				MIs[1].CntInt("Money", _mon -= goPlay[cntProdukt]._cost);
				goPlay[cntProdukt]._pay = true;
				
				// Play ownership goes under "play" plus the index, separate from the plain "play"
				// key that holds the chosen index.
				PlayerPrefs.SetString("play" + cntProdukt, "true");
				
				
				ProductPlay[] _pp = FindObjectsOfType(typeof(ProductPlay)) as ProductPlay[];
				for(int i = 0; i < _pp.Length; i++){
					_pp[i].SelectAndBay();
				}
				
				ApplyBuy("play", cntProdukt);
				playClose = cntProdukt;
				Debug.LogError("Отнимаем деньги    payPlay" + cntProdukt);
			}
		}

	}



	// ѕеременные.
	public int cntProdukt;
	/// <summary>
	/// Together with cntProdukt, this is the category and index last passed to SelectProdukt. Buy
	/// and Apply act on this pair, which keeps its Inspector value until the first preview.
	/// </summary>
	public string nameProdukt;	// Ќазвание продукта

	/// <summary>
	/// Read only in Start, where it decides whether the shop begins open or closed.
	/// </summary>
	public bool shopVisible;

	MenuInt[] MIs;
	
	
}
