// The host's part of the scenes that Unity keeps in its scene files: the project's scripts on
// their objects, with the inspector values.
// Positions of tappable objects are screen pixels (origin bottom left), the camera at the origin.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
    public static void Register()
    {
        // The order of the list gives the build indices (Lobby 0, Game 1, Shop 2) that
        // Application.LoadLevel and the "load" command use.
        Engine.scenes.Clear();
        Engine.scenes.Add(new KeyValuePair<string, Action>("Lobby", Lobby));
        Engine.scenes.Add(new KeyValuePair<string, Action>("Game", Game));
        Engine.scenes.Add(new KeyValuePair<string, Action>("Shop", Shop));
    }

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.parent = parent == null ? null : parent.transform;
        // activeSelf is set as a field, not through SetActive, so no Wake or StopAllCoroutines
        // runs. During Load, Awake is held back until the builder has finished anyway.
        go.activeSelf = active;
        return go;
    }

    /// <summary>A tappable object: a box collider of w by h pixels at x, y (world, below its parent).</summary>
    static GameObject Box(string name, GameObject parent, float x, float y, float w = 120, float h = 40)
    {
        GameObject go = Make(name, parent);
        // Make has already parented the object, so the position setter stores x, y minus the
        // parent's world position. For example, tile "3_4" under Page3 at the origin keeps local
        // (420, 180).
        go.transform.position = new Vector3(x, y, 0);
        // The collider's centre stays zero, so the w by h box is centred on the position, and that
        // centre is the point "tap" aims at.
        go.AddComponent<BoxCollider>().size = new Vector3(w, h, 1);
        return go;
    }

    static GameObject Labelled(string name, string text, GameObject parent = null)
    {
        GameObject go = Make(name, parent);
        // Show prints this text, and the scripts may rewrite it.
        go.AddComponent<UILabel>().text = text;
        return go;
    }

    static Texture Art(string name)
    {
        // The texture carries only a name, which Show prints as the renderer's texture.
        return new Texture { name = name };
    }

    static T Parse<T>(string name)
    {
        // Enum.Parse throws when the name is not a member, so each name passed here must exist in
        // that enum.
        return (T)Enum.Parse(typeof(T), name);
    }

    // ---- 0: Lobby, the cat room ----

    static void Lobby()
    {
        GameObject cat = Make("Cat");
        cat.AddComponent<Animation>();
        // The three labels each get a GUIText and a MenuInt. WeightLabel is set to show weight and
        // the other two to show money.
        foreach (string n in new[] { "MoneyLabel", "ShopMoneyLabel", "WeightLabel" })
        {
            GameObject label = Make(n);
            label.AddComponent<GUIText>();
            MenuInt mi = label.AddComponent<MenuInt>();
            mi.txt = n == "WeightLabel" ? MenuInt.GuiTxt.Weight : MenuInt.GuiTxt.Money;
            mi.idGamePrefab = "";
        }
        // Smoke and MoneyBtn start inactive. They are handed to scripts as references, so those
        // scripts can switch them on.
        GameObject smoke = Make("Smoke", null, false), moneyBtn = Make("MoneyBtn", null, false);
        // Before the bars, whose Start rewrites the "HealPlTime" that Toulet reads.
        Make("LitterBox").AddComponent<Toulet>().tual = smoke;
        foreach (string n in new[] { "MeatPl", "MousePl", "HealPl", "EnergyPl" })
        {
            // MeatPl maps to MeatBar, MousePl to MoodBar, HealPl to HealBar and EnergyPl to
            // EnergyBar. The same n is parsed into MenuTxr.LineBar, so that enum needs these four
            // names.
            string bar = n == "MeatPl" ? "MeatBar" : n == "MousePl" ? "MoodBar" : n == "HealPl" ? "HealBar" : "EnergyBar";
            MenuTxr mt = Make(bar).AddComponent<MenuTxr>();
            mt.LB = Parse<MenuTxr.LineBar>(n);
            mt.idGamePrefab = "";
        }

        GameObject toys = Make("Toys");
        // The three toys are children of Toys, in the order toy, mouse, ball. The same objects go
        // to GamesPlay, GameLogics and, through RoomShop, the shop's play products, so index 0 to
        // 2 means the same toy in each.
        GameObject toy = Make("Toy", toys), mouseToy = Make("MouseToy", toys), ballToy = Make("BallToy", toys);
        foreach (GameObject t in new[] { toy, mouseToy, ballToy }) t.AddComponent<Animation>();
        toy.AddComponent<ScalePlay>();
        GamesPlay games = toys.AddComponent<GamesPlay>();
        games.goPlay = new[] { toy, mouseToy, ballToy };
        games.idGamePrefab = "";

        GameLogics logic = cat.AddComponent<GameLogics>();
        logic.playInstans = toy;
        logic.mouseInstans = mouseToy;
        logic.ballInstans = ballToy;
        logic.smoke = smoke;
        logic.moneyBtn = moneyBtn;
        logic.night = Make("Night", null, false);
        logic.idGamePrefab = "";

        // Each button gets a Renderer because CatBtn recolours its material. The name is parsed
        // into both CatBtn.GuiTxt and MenuTxt.GuiTxt.
        foreach (string n in new[] { "Play", "Mouse", "Ball", "Meat", "Milk", "Fish", "Heal", "Toilet" })
        {
            GameObject btn = Make("Btn" + n);
            btn.AddComponent<Renderer>();
            btn.AddComponent<GUIText>();
            btn.AddComponent<CatBtn>().txt = Parse<CatBtn.GuiTxt>(n);
            btn.AddComponent<MenuTxt>().txt = Parse<MenuTxt.GuiTxt>(n);
        }

        Make("Lamp").AddComponent<LampSleep>().cat = cat;
        Make("Home").AddComponent<HomaLogic>();
        Make("DailyCoins").AddComponent<Money>().money = moneyBtn;
        GameObject debug = Make("DebugMenu");
        debug.AddComponent<Menu>();
        debug.AddComponent<MyMenu>();

        BtnTime timer = Make("PlayTimer").AddComponent<BtnTime>();
        timer.idGamePrefab = "";
        // The background and both labels are children of PlayTimer. The cost label starts at "30",
        // and the time label starts empty for LblTime to fill.
        timer.background = Make("PlayTimerBg", timer.gameObject);
        timer.costGO = Labelled("PlayTimerCost", "30", timer.gameObject);
        timer.timeGO = Labelled("PlayTimerTime", "", timer.gameObject);
        timer.timeGO.AddComponent<LblTime>();
        timer.dontMoney = Make("NoMoney");
        timer.dontMoney.AddComponent<DontMoney>();

        GameObject cam = Make("Camera");
        // The camera sits at z -10, and tap subtracts the camera position. Tap points therefore
        // keep their pixel x and y, with z +10.
        cam.transform.position = new Vector3(0, 0, -10);
        cam.AddComponent<Camera>();
        RoomShop(toy, mouseToy, ballToy);
    }

    static void RoomShop(params GameObject[] toys)
    {
        // This Shop box is outside the panel and so stays active. The panel and every box under it
        // start inactive until something activates ShopPanel.
        Box("Shop", null, 740, 420);
        GameObject shop = Make("_Shop");
        ShopScript script = shop.AddComponent<ShopScript>();
        GameObject panel = Make("ShopPanel", null, false);
        script.shopVis = new[] { panel };
        Box("shopClose", panel, 740, 40);
        script.apply = Box("Apply", panel, 580, 40);
        script.buy = Box("Buy", panel, 420, 40);
        // The seven buy1-b boxes stand in a column at x 70, going down 55 pixels each, from y 420
        // for k = 1 to 90 for k = 7.
        for (int k = 1; k <= 7; k++) Box("buy1-b" + k, panel, 70, 420 - 55 * (k - 1));

        GameObject wall = Make("Wall"), floor = Make("Floor"), carpetA = Make("CarpetA"), carpetB = Make("CarpetB");
        foreach (GameObject g in new[] { wall, floor, carpetA, carpetB }) g.AddComponent<Renderer>();
        // All wall products share one renderer object, and so do all floor products. Carpets 0 to
        // 2 use CarpetA and 3 to 5 use CarpetB, while hats, collars and skins each get their own
        // object.
        script.wall = Products("wall", 3, i => wall);
        script.floor = Products("floor", 3, i => floor);
        script.carpet = Products("carpet", 6, i => i < 3 ? carpetA : carpetB);
        script.hat = Products("hat", 3, i => Worn("Hat" + i));
        script.collar = Products("collar", 3, i => Worn("Collar" + i));
        script.catSkin = Products("catSkin", 3, i => Worn("Skin" + i));
        // RoomShop is passed exactly three toys, so i runs from 0 to 2 within the array.
        script.goPlay = Products("play", 3, i => toys[i]);

        SelectBay pages = Make("ShopPages", panel).AddComponent<SelectBay>();
        // The seven pages match Tile's kinds 1 to 7: wall, floor, carpet, hat, collar, skin and
        // play.
        pages.shopPay = new GameObject[7];
        for (int n = 1; n <= pages.shopPay.Length; n++)
        {
            GameObject page = pages.shopPay[n - 1] = Make("Page" + n, pages.gameObject);
            // Page 3 has six tiles, one for each carpet product, and the other pages have three.
            // Tiles sit at column i % 3 and row i / 3. For example, i = 4 gives (420, 180), a 150
            // by 100 box.
            for (int i = 0; i < (n == 3 ? 6 : 3); i++)
            {
                GameObject tile = Box(n + "_" + i, page, 250 + 170 * (i % 3), 300 - 120 * (i / 3), 150, 100);
                // The tick and price objects are children named after their tile, for example
                // "3_4Tick" and "3_4Price".
                GameObject tick = Make(tile.name + "Tick", tile), price = Make(tile.name + "Price", tile);
                Tile(tile, n, i, tick, price);
            }
        }
    }

    static GameObject Worn(string name)
    {
        GameObject go = Make(name);
        go.AddComponent<Renderer>();
        return go;
    }

    static ShopScript.Product[] Products(string kind, int count, Func<int, GameObject> go)
    {
        var products = new ShopScript.Product[count];
        for (int i = 0; i < count; i++)
            products[i] = new ShopScript.Product
            {
                _go = go(i), _bumpMap = Art(kind + i), _cost = i == 0 ? 0 : i == 1 ? 30 : 500, _pay = i == 0
            };
        return products;
    }

    /// <summary>The tile's Product* script: its index, item 0 owned, the tick and the price.</summary>
    static void Tile(GameObject tile, int kind, int id, GameObject tick, GameObject price)
    {
        // Only tile 0 starts owned, which matches the _pay flag Products gives item 0.
        bool owned = id == 0;
        switch (kind)
        {
            case 1: var w = tile.AddComponent<ProductWall>(); w.idWall = id; w.payWall = owned; w.galochlaGO = tick; w.costGO = price; break;
            case 2: var f = tile.AddComponent<ProductFloor>(); f._id = id; f._pay = owned; f.galochlaGO = tick; f.costGO = price; break;
            case 3: var c = tile.AddComponent<ProductCarpet>(); c._id = id; c._pay = owned; c.galochlaGO = tick; c.costGO = price; break;
            case 4: var h = tile.AddComponent<ProductHat>(); h._id = id; h._pay = owned; h.galochlaGO = tick; h.costGO = price; break;
            case 5: var o = tile.AddComponent<ProductCollar>(); o._id = id; o._pay = owned; o.galochlaGO = tick; o.costGO = price; break;
            case 6: var s = tile.AddComponent<ProductSkin>(); s._id = id; s._pay = owned; s.galochlaGO = tick; s.costGO = price; break;
            // The default case covers page 7, the play toys.
            default: var p = tile.AddComponent<ProductPlay>(); p._id = id; p._pay = owned; p.galochlaGO = tick; p.costGO = price; break;
        }
    }

    // ---- 1: Game, the runner ----

    static void Game()
    {
        GameObject player = Make("Player");
        player.AddComponent<csTempleRun>();
        player.AddComponent<ControlPlayer>();
        player.AddComponent<CharacterController>();
        player.AddComponent<MovementScript>();
        player.AddComponent<Animator>();
        player.AddComponent<AnimTriggers>();
        HeadLookController head = player.AddComponent<HeadLookController>();
        // The player's 1 by 2 by 1 box is what Engine.Triggers tests against JumpTrigger.
        player.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);

        GameObject jump = Make("JumpTrigger");
        // The player's box spans x -0.5 to 0.5 and the trigger's spans 3.5 to 4.5. They overlap,
        // and OnTriggerEnter is sent, once the player's x is strictly between 3 and 5.
        jump.transform.position = new Vector3(4, 0, 0);
        BoxCollider trigger = jump.AddComponent<BoxCollider>();
        trigger.size = new Vector3(1, 2, 1);
        trigger.isTrigger = true;

        GameObject cam = Make("Main Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<AttachCamera>().target = player.transform;

        GameObject cursor = Make("Cursor");
        cursor.transform.position = new Vector3(2, 1, 6);
        // CursorHit is given the player's HeadLookController, which turns the player's forward
        // towards the target it is given.
        cursor.AddComponent<CursorHit>().headLook = head;

        GameObject weapons = Make("Weapons");
        Weapon weapon = weapons.AddComponent<Weapon>();
        weapon.skinPlayer = new Texture2D[0];
        // The two model objects are children of Weapons, and the skin list is empty.
        weapon.playerLoad = new[] { Make("Model0", weapons), Make("Model1", weapons) };
        Make("WeaponGroup").AddComponent<wpgroup>().weapons = new Transform[0];
    }

    // ---- 2: Shop, the runner's NGUI shop ----

    static void Shop()
    {
        foreach (string n in new[] { "MoneyLabel", "ShopMoneyLabel" })
        {
            GameObject label = Labelled(n, "");
            // Both money labels use idGamePrefab "CossackRuner", unlike the Lobby's labels, which
            // use an empty one.
            label.AddComponent<MenuInt>().idGamePrefab = "CossackRuner";
        }
        BuyApply shop = Make("BuyApply").AddComponent<BuyApply>();
        shop.uilMoney = Labelled("CoinsLabel", "").GetComponent<UILabel>();
        shop.dontMoney = Make("NoMoney");
        shop.dontMoney.AddComponent<DontMoney>();
        shop.ShopGO = Make("ShopPanel");
        shop.btnBuy = Make("BtnBuy");
        shop.btnApply = Make("BtnApply");
        shop.lblMoney = Labelled("Price", "");
        shop.audioClip = new AudioClip { name = "NoMoneySound" };
        shop.wall = new BuyApply.Product[3];
        for (int i = 0; i < shop.wall.Length; i++) shop.wall[i] = new BuyApply.Product { _go = Make("Wall" + i), _bumpMap = Art("wall" + i) };
        // Six fields share one empty array, so only the wall category has products in this scene.
        shop.floor = shop.carpet = shop.hat = shop.collar = shop.catSkin = shop.goPlay = new BuyApply.Product[0];

        GameObject scroll = Make("ScrollPanel");
        // The local position is set before UIDraggablePanel is added. Its Awake runs only after
        // the builder finishes, so it records (0, 100, 0) as the place ResetPosition returns to.
        scroll.transform.localPosition = new Vector3(0, 100, 0);
        scroll.AddComponent<UIDraggablePanel>();
        GameObject grid = Make("Grid", scroll);
        grid.AddComponent<UIGrid>();
        ItmAdd items = Make("Items").AddComponent<ItmAdd>();
        items.rootGrid = grid;
        items.item = new GameObject[3];
        for (int i = 0; i < items.item.Length; i++)
        {
            items.item[i] = Make("Item" + i);
            // Removing the item templates from Engine.objects keeps them out of the scene: they
            // get no Awake or Update, and Find does not see them. Copies made from them join the
            // scene through the GameObject constructor.
            Engine.objects.Remove(items.item[i]);
        }

        // WallsPanel starts shown and FloorsPanel hidden. Each tab enables its own panel and
        // disables the other.
        GameObject walls = Make("WallsPanel"), floors = Make("FloorsPanel", null, false);
        ShopBtnPanel tabWalls = Make("TabWalls").AddComponent<ShopBtnPanel>();
        tabWalls.pEnable = walls;
        tabWalls.pDisable = new[] { floors };
        ShopBtnPanel tabFloors = Make("TabFloors").AddComponent<ShopBtnPanel>();
        tabFloors.pEnable = floors;
        tabFloors.pDisable = new[] { walls };
        Make("PlayButton").AddComponent<ShopBtnPlay>();
    }
}
