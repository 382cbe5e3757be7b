// The demo scene: what Unity's editor would keep in the scene and asset files (positions,
// references, serialized fields), built from the game's own classes, one use of each component.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Cursors = CursorTypes.Type;

public static class DemoScene
{
    public const string SceneName = "Demo";

    /// <summary>Registers the scene, loads it and runs its first frame.</summary>
    public static void Start()
    {
        // SceneManager.Load looks the build up by this name, so registering must come before
        // LoadScene. Outside a frame LoadScene loads at once, so Build runs here and the new
        // objects get Awake and OnEnable.
        SceneManager.AddScene(SceneName, Build);
        SceneManager.LoadScene(SceneName);
        // Loading only wakes objects, and Start is sent on the first Frame. This frame therefore
        // runs Start, the first Update and the first OnGUI before the host prints or reads input.
        Engine.Frame(Host.FrameSeconds);
    }

    /// <summary>Loaded once: when the scene loads again it uses the same assets, which keep their state.</summary>
    static GameSettings MakeAssets()
    {
        var normal = Asset<ModusType>("Normal");
        var holding = Asset<ModusType>("Holding");
        var talk = Asset<ModusType>("Talk");
        var help = Asset<ModusType>("Help");
        // Only the talk and help modes get changeCursor cleared; normal and holding keep the
        // asset's default.
        talk.changeCursor = help.changeCursor = false;
        // The names must match ModusCollection's private fields exactly, or Set throws. startModus
        // and normalModus point to one asset, not two.
        var modi = Set(Asset<ModusCollection>("Modi"), "startModus", normal, "normalModus", normal, "holdingModus", holding, "talkModus", talk, "helpModus", help);
        var cursors = Asset<CursorImageCollection>("Cursors");
        // Each listed type gets a blank 32x32 texture, cached under its name, such as
        // "Texture2D/Standard", so later loads reuse it.
        foreach (var type in new[] { Cursors.Standard, Cursors.Detail_Look, Cursors.Use_Look, Cursors.Doorway_Left, Cursors.Doorway_Right, Cursors.Holding })
            cursors.cursors.Add(new CursorImageCollection.Cursor { type = type, image = Blank(type.ToString(), 32, 32) });
        var drawers = Asset<DrawerCollection>("Drawers");
        drawers.mainCursorDrawer = Asset<ImageDrawer>("MainCursor");
        drawers.itemDrawer = Asset<ImageDrawer>("ItemCursor");
        drawers.itemDrawer.offsetX = drawers.itemDrawer.offsetY = 16;
        drawers.doorCursorDrawer = Asset<ImageDrawer>("DoorCursor");
        drawers.doorCursorDrawer.centerImage = true;
        drawers.textDrawer = Asset<TextDrawer>("HoverText");
        var cursorManager = Asset<CursorManager>("CursorManager");
        cursorManager.drawerCollection = drawers;
        cursorManager.cursorCollection = cursors;
        cursorManager.noNameFoundString = "???";
        var textHandler = Asset<TextHandler>("TextHandler");
        textHandler.textDrawer = Asset<TextDrawer>("SpokenText");
        // The pairs name private GameSettings fields; the same settings are handed to
        // GameSettingsStarter in Build.
        return Set(Asset<GameSettings>("GameSettings"), "modusNotifier", Asset<ModusNotifier>("ModusNotifier"), "modusCollection", modi,
            "cursorManager", cursorManager, "inventory", Asset<Inventory>("Inventory"), "textHandler", textHandler);
    }

    static void Build()
    {
        // Keep runs MakeAssets only when no GameSettings is cached. Every later Build gets the
        // same object and the same mode, cursor, text and inventory assets.
        var settings = Keep("GameSettings", MakeAssets);
        var modi = settings.ModusCollection;

        // The main camera with the inventory bar and the text position; the menu cameras
        var cam = Obj("Main Camera", 0, 0, null, -10);
        // Camera.main finds the camera by this tag. Engine.Frame raycasts the mouse through it,
        // and Host.Look maps positions with it.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        // Local z 10 under the camera at z -10 puts the bar at world z 0, at (0, -4). As a child
        // it moves with the camera between rooms.
        var bar = Obj("InventoryBar", 0, -4, cam, 10);
        var starter = bar.AddComponent<InventoryStarter>();
        var shown = starter.showedItems = Obj("ShownItems", 0, 0, bar);
        var hidden = starter.hiddenItems = Obj("HiddenItems", 0, 0, bar);
        // Items under HiddenItems are inactive in the hierarchy. Engine.Load skips waking them,
        // and frames send them no messages until they are activated.
        hidden.SetActive(false);
        var textPosition = Obj("TextPosition", 0, 3, cam, 10);
        // The menu cameras sit at x 100, 120, 140 and 160, away from the rooms at x 0 and 20.
        var languageCam = Camera("LanguageCam", 100);
        Obj("LanguageText", 0, 0, languageCam.gameObject).AddComponent<Text>().gameObject.AddComponent<SetUITextTo>().text = Name("choose_language");
        var endCam = Camera("EndCam", 160);
        // The end camera starts inactive and is handed to WinningConditionChecker below.
        endCam.gameObject.SetActive(false);

        // Room 1: talk, look, pick up, switch, unlock, line of sight, respawn
        var room1 = Obj("Room1", 0, 0, null);
        // Room 2 at x 20 matches Room2Point (20, 0, -10), the camera point of the right door.
        var room2 = Obj("Room2", 20, 0, null);
        Background(room1, 1000, 500, false);
        var painting = Hotspot("Painting", -6, 2, room1, Cursors.Detail_Look, "painting");
        // Say keys the asset by its first keyword and holds two lines here; LC_Text gets it for
        // the left click, RC_Text gets the one-line look text.
        painting.AddComponent<LC_Text>().text = Say("painting_talk_1", "painting_talk_2");
        painting.AddComponent<RC_Text>().text = Say("painting_look");
        var key = Hotspot("Key", -3, 2, room1, Cursors.Use_Look, "key");
        var lamp = Sprite(Obj("Lamp", 0, 3.5f, room1), 50, 50);
        var darkness = Sprite(Obj("Darkness", 0, 3.5f, room1), 50, 50);
        // The lamp is also activated by the switch's LC_Toggler and required by the apples'
        // RespawnController, so these three components share one object.
        room1.AddComponent<DeactivateOnStart>().objectsToBeDeactivated = List(lamp);
        Set(Hotspot("Switch", 0, 2, room1, Cursors.Use_Look, "switch").AddComponent<LC_Toggler>(),
            "objectsToBeActivated", List(lamp), "objectsToBeDeactivated", List(darkness));
        var chestOpen = Sprite(Obj("ChestOpen", 3, 0.8f, room1), 80, 60);
        var chestClosed = Sprite(Obj("ChestClosed", 3, 0.8f, room1), 80, 60);
        Set(Hotspot("Chest", 3, 2, room1, Cursors.Detail_Look, "chest").AddComponent<RC_Unlock>(),
            "lockedObjects", List(chestOpen), "deactivatedComponentsOnOpen", List(chestClosed));
        // Room2Point is a root at the main camera's z of -10. Being a root, it is destroyed with
        // the scene and made again by each Build.
        Hotspot("DoorRight", 7, 0, room1, Cursors.Doorway_Right, "door").AddComponent<LC_Doorway>().cameraPoint = Obj("Room2Point", 20, 0, null, -10).transform;
        var floor = Obj("Floor", 0, -1.5f, room1, 5);
        // The points are local to the floor at y -1.5. The walkable collider spans world x -8 to 8
        // and y -2.5 to -0.5.
        floor.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-8, -1), new Vector2(-8, 1), new Vector2(8, 1), new Vector2(8, -1) };
        floor.AddComponent<WalkableArea>().walkableArea = Polygon.CreatePolygon();
        var sight = floor.AddComponent<CollisionTest>();
        sight.player = Sprite(Obj("Player", -7, -1.5f, room1), 50, 100).transform;
        // The player sprite is placed at x -7, and its StartAtPosition points to PlayerStart at x
        // -5.
        sight.player.gameObject.AddComponent<StartAtPosition>().startPoint = Obj("PlayerStart", -5, -1.5f, room1).transform;
        sight.goal = Sprite(Obj("Goal", 5, -1.5f, room1), 50, 100).transform;
        var rock = Hotspot("Rock", 0, -1.5f, room1, Cursors.Detail_Look, "rock");
        rock.layer = LayerMask.NameToLayer("Blocked");
        rock.AddComponent<LC_Collectable>();
        var apples = Obj("Apples", 0, 0, room1);
        var apple1 = Hotspot("Apple1", 4.5f, 3.5f, apples, Cursors.Use_Look, "apple");
        var apple2 = Hotspot("Apple2", 6, 3.5f, apples, Cursors.Use_Look, "apple");
        apple1.AddComponent<LC_Collectable>();
        apple2.AddComponent<LC_Collectable>();
        // Apple2 starts inactive. The respawner gets both apples, a start time and respawn time of
        // 5 seconds, and the lamp as the object that must be active.
        apple2.SetActive(false);
        var respawn = apples.AddComponent<RespawnController>();
        respawn.startTime = respawn.respawnTime = 5;
        respawn.unitList = List(apple1, apple2);
        respawn.hasToBeActive = List(lamp);

        // Room 2: the targets of the items; winning needs the machine on and the gear placed
        Background(room2, 800, 600, true);
        Hotspot("DoorLeft", -7, 0, room2, Cursors.Doorway_Left, "door").AddComponent<LC_Doorway>().cameraPoint = Obj("Room1Point", 0, 0, null, -10).transform;
        var machine = Hotspot("Machine", -3, 2, room2, Cursors.Use_Look, "machine");
        var machineOff = Sprite(Obj("MachineOff", -3, 0.8f, room2), 80, 60);
        var machineOn = Sprite(Obj("MachineOn", -3, 0.8f, room2), 80, 60);
        // Both WinningCondition objects start inactive. The key item's CR_UseWithRoomObject lists
        // machineOn, and the gear's CR_PlaceInRoom lists gearPlaced.
        machineOn.AddComponent<WinningCondition>().thisHastoBeActive = true;
        machineOn.SetActive(false);
        var socket = Hotspot("Socket", 0, 2, room2, Cursors.Use_Look, "socket");
        var gearPlaced = Sprite(Obj("GearPlaced", 0, 3.5f, room2), 50, 50);
        gearPlaced.AddComponent<WinningCondition>().thisHastoBeActive = true;
        gearPlaced.SetActive(false);
        // A null keyword leaves nameToShow null, so the window makes no NameToShow asset.
        var window = Hotspot("Window", 3, 2, room2, Cursors.Detail_Look, null);

        // Inventory items; the key's image is cut from an atlas
        var keyItem = Item("KeyItem", -6, hidden, Keep("KeyItem", () => UnityEngine.Sprite.Create(Blank("ItemAtlas", 128, 32), new Rect(32, 0, 32, 32), new Vector2(0.5f, 0.5f), 32)));
        // The room's key and the hidden KeyItem are separate objects, linked by this InventoryItem
        // reference.
        key.AddComponent<LC_Collectable>().inventoryItem = keyItem.GetComponent<InventoryItem>();
        var use = keyItem.AddComponent<CR_UseWithRoomObject>();
        use.textToSay = Say("machine_use");
        use.clickableObject = machine;
        use.objectToBeActivated = List(machineOn);
        use.objectsToBeDeactivated = List(machineOff);
        var windowText = keyItem.AddComponent<CR_Text>();
        windowText.otherObjects = List(window);
        windowText.text = Say("window_key");
        keyItem.AddComponent<DR_Text>().text = Say("key_nothing");
        var place = Item("GearItem", -4.5f, shown, null).AddComponent<CR_PlaceInRoom>();
        place.clickableObject = socket;
        place.objectsToBeActivated = List(gearPlaced);
        var grapple = Item("GrappleItem", 0, hidden, null);
        // Rope takes the active part and hook the passive one. Their result is the grapple, which
        // waits in the inactive HiddenItems container.
        var combine = Item("RopeItem", -3, shown, null).AddComponent<CR_CombineToNewActive>();
        combine.otherCombineToNewPassive = Item("HookItem", -1.5f, shown, null).AddComponent<CR_CombineToNewPassive>();
        combine.combinedItem = grapple.GetComponent<InventoryItem>();
        combine.text = Say("combine");

        // The manager and the music
        var manager = Obj("Manager", 0, 0, null);
        var normalClicks = manager.AddComponent<NormalClickHandler>();
        // The highlighter blueprint is a root object and is kept inactive.
        var highlighter = normalClicks.highlightBlueprint = Sprite(Obj("Highlighter", 0, 0, null), 120, 120);
        highlighter.SetActive(false);
        var toggle = manager.AddComponent<ToggleScriptByModus>();
        // Each click handler gets a toggler that is off by default and on in one mode only.
        toggle.scriptToggler.Add(Toggler(normalClicks, modi.NormalModus));
        toggle.scriptToggler.Add(Toggler(manager.AddComponent<HoldClickHandler>(), modi.HoldingModus));
        toggle.scriptToggler.Add(Toggler(manager.AddComponent<TalkClickHandler>(), modi.TalkModus));
        manager.AddComponent<TriggerCursorManager>();
        // TextHandlerTrigger gets the camera-relative TextPosition, so the spoken text follows the
        // camera into Room 2.
        manager.AddComponent<TextHandlerTrigger>().textPositon = textPosition.transform;
        manager.AddComponent<LocaleStarter>().startLanguage = SystemLanguage.English;
        manager.AddComponent<GameSettingsStarter>().settings = settings;
        manager.AddComponent<ToggleInventory>();
        manager.AddComponent<HelpCam>().helpCam = Camera("HelpCam", 140);
        manager.AddComponent<RestartGame>();
        manager.AddComponent<QuitGame>();
        var switcher = manager.AddComponent<CameraSwitcher>();
        switcher.startWithLanguageCam = true;
        switcher.introCam = Camera("IntroCam", 120);
        switcher.languageCam = languageCam;
        manager.AddComponent<WinningConditionChecker>().endCam = endCam;
        manager.AddComponent<AudioSource>();
        var sounds = manager.AddComponent<SoundClickHandler>();
        // The clips are cached like the other assets, under "AudioClip/click_left" and
        // "AudioClip/click_right".
        sounds.leftMouseButtonSound = Keep("click_left", () => new AudioClip { name = "click_left" });
        sounds.rightMouseButtonSound = Keep("click_right", () => new AudioClip { name = "click_right" });
        // Music is made as a root object, and the DontDestroyOnLoad component and its AudioSource
        // are added to it in one chain.
        Obj("Music", 0, 0, null).AddComponent<DontDestroyOnLoad>().gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Asset always makes a new instance. Callers that must reuse one across loads wrap it in Keep.
    /// </summary>
    static T Asset<T>(string name) where T : ScriptableObject
    {
        var asset = ScriptableObject.CreateInstance<T>();
        asset.name = name;
        return asset;
    }

    /// <summary>Sets private serialized fields, as Unity's loader does: name, value, name, value...</summary>
    static T Set<T>(T target, params object[] fields)
    {
        // Values come in name and value pairs, so an odd count throws. typeof(T) is the declared
        // type, so a private field of a base class is not found; GetField then returns null and
        // SetValue throws.
        for (int i = 0; i < fields.Length; i += 2)
            typeof(T).GetField((string)fields[i], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, fields[i + 1]);
        return target;
    }

    /// <summary>
    /// The cache is static, and SceneManager.Load destroys only GameObjects. Everything cached here
    /// lives through scene reloads.
    /// </summary>
    static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

    /// <summary>An asset of the scene, made on its first load and used again on the next ones.</summary>
    static T Keep<T>(string name, System.Func<T> make) where T : Object
    {
        // The type prefix keeps same-named assets apart. Sprite("Lamp") caches "Texture2D/Lamp"
        // and "Sprite/Lamp" separately.
        var key = typeof(T).Name + "/" + name;
        if (!assets.TryGetValue(key, out var asset)) assets[key] = asset = make();
        return (T)asset;
    }

    /// <summary>
    /// A new list is made on each call, so no two components share one list.
    /// </summary>
    static List<GameObject> List(params GameObject[] objects) => new List<GameObject>(objects);

    /// <summary>Missing art: a blank texture.</summary>
    static Texture2D Blank(string name, int width, int height) => Keep(name, () => new Texture2D(width, height) { name = name });

    /// <summary>
    /// The position is set after parenting, so x, y and z are relative to the parent; with no
    /// parent the object is a root.
    /// </summary>
    static GameObject Obj(string name, float x, float y, GameObject parent, float z = 0)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Sprite(GameObject go, int width, int height)
    {
        // The sprite uses 100 pixels per unit, so the 50x100 player is 0.5 by 1 unit. The cache
        // key is the object's name, so two objects of one name share the first size.
        go.AddComponent<SpriteRenderer>().sprite = Keep(go.name, () => UnityEngine.Sprite.Create(Blank(go.name, width, height), new Rect(0, 0, width, height), new Vector2(0.5f, 0.5f), 100));
        return go;
    }

    /// <summary>
    /// The method shadows the Camera type inside this class, which is why sprites are made through
    /// UnityEngine.Sprite in full.
    /// </summary>
    static Camera Camera(string name, float x) => Obj(name, x, 0, null, -10).AddComponent<Camera>();

    static void Background(GameObject room, int width, int height, bool stretch)
    {
        // Room1 gets "Room1Background", 1000x500 pixels, or 10 by 5 units at local z 10. Room 2's
        // background stretches and Room 1's does not.
        var resizer = Sprite(Obj(room.name + "Background", 0, 0, room, 10), width, height).AddComponent<RoomResizer>();
        resizer.roomSpriteRenderer = resizer.GetComponent<SpriteRenderer>();
        resizer.stretch = stretch;
    }

    /// <summary>A one-unit square collider around the object.</summary>
    static void Square(GameObject go) =>
        go.AddComponent<PolygonCollider2D>().points = new[] { new Vector2(-0.5f, -0.5f), new Vector2(-0.5f, 0.5f), new Vector2(0.5f, 0.5f), new Vector2(0.5f, -0.5f) };

    /// <summary>
    /// A hotspot is a one-unit square collider with a CursorChanger for the hover cursor and name.
    /// </summary>
    static GameObject Hotspot(string name, float x, float y, GameObject parent, Cursors type, string keyword)
    {
        var go = Obj(name, x, y, parent);
        Square(go);
        var changer = go.AddComponent<CursorChanger>();
        changer.cursortype = type;
        changer.nameToShow = keyword == null ? null : Name(keyword);
        return go;
    }

    static GameObject Item(string name, float x, GameObject container, Sprite sprite)
    {
        var go = Obj(name, x, 0, container);
        go.AddComponent<InventoryItem>();
        Square(go);
        // The default item sprite is 32x32 at 32 pixels per unit, one unit wide like the collider
        // from Square.
        go.AddComponent<LC_Usable>().sprite = sprite ?? Keep(name, () => UnityEngine.Sprite.Create(Blank(name, 32, 32), new Rect(0, 0, 32, 32), new Vector2(0.5f, 0.5f), 32));
        return go;
    }

    /// <summary>The inspector's text is the keyword until the locale fills it.</summary>
    static NameToShow Name(string keyword) => Keep(keyword, () =>
    {
        // The asset is cached per keyword, so both doors share "door" and both apples share
        // "apple".
        var name = Asset<NameToShow>(keyword);
        name.keyword = name.text = keyword;
        return name;
    });

    /// <summary>
    /// The cache key is only the first keyword, so a later Say with the same first keyword but
    /// other lines returns the earlier asset. An empty call throws.
    /// </summary>
    static TextToSay Say(params string[] keywords) => Keep(keywords[0], () =>
    {
        var text = Asset<TextToSay>(keywords[0]);
        foreach (var keyword in keywords)
            text.textlines.Add(new TextlineToSay { keyword = keyword, text = keyword });
        return text;
    });

    static ScriptToggler Toggler(Behaviour component, ModusType enabledIn)
    {
        var toggler = new ScriptToggler { component = component, defaultStatus = false };
        toggler.modi.Add(new ScriptToggler.Modus(enabledIn, true));
        return toggler;
    }
}
