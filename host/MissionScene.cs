/*
 * Assembles a mission scene in code for one build index. Build works in a fixed order: the
 * registry that Prefabs fills, the level starter, the level bounds, ground, dialogue, music, spawn
 * and cameras, then the human player with its forward and mobile bases, the HUD canvas, and the AI
 * player with its stations and headquarters. It then hands the finished scene to MissionTypes.
 * Each helper builds one piece and returns its component, and Build wires that component into the
 * fields that need it, mostly on the canvas's ReferenceKeeper. Reusable pieces such as the health
 * bar, timer and monitor slots and the log lines are made under Prefabs.Holder, and the managers
 * that use them receive them.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using static Build;

/// <summary>
/// The part that every mission scene (build indices 2..13) held: the prefab registry, the bases'
/// drop, the human and AI players with the enemy stations and headquarters, the cameras, the HUD
/// that ReferenceKeeper names, dialogue, music, and the ground the code casts at. What each mission
/// type adds (triggers, zones, obelisk, escort) is built by MissionTypes.
/// </summary>
public static class MissionScene
{
    /// <summary>
    /// The human forward base sits at the world origin. The stations and the headquarters lie ahead
    /// of it along +z.
    /// </summary>
    public static readonly Vector3 ForwardBasePosition = Vector3.zero;
    /// <summary>
    /// Five station positions, one station each. Build loops over the array's Length, so adding a
    /// position adds a station. Every point lies inside the level edges of x -200..200 and z
    /// -100..250.
    /// </summary>
    public static readonly Vector3[] StationPositions =
    {
        new Vector3(60f, 0f, 80f), new Vector3(-60f, 0f, 80f), new Vector3(100f, 0f, 20f), new Vector3(-100f, 0f, 20f), new Vector3(0f, 0f, 140f)
    };
    /// <summary>
    /// The headquarters is placed beyond the farthest station (z 140), close to the level's far
    /// edge at z 250.
    /// </summary>
    public static readonly Vector3 HeadquartersPosition = new Vector3(0f, 0f, 190f);

    public static void Build(int buildIndex)
    {
        // The build index is read as a MapTypes value. If its enum name starts with "S_", as
        // S_Scout does, the map counts as space. An index with no named value prints as digits, so
        // it gives false.
        bool space = ((MapTypes)buildIndex).ToString().StartsWith("S_");

        // The registry wakes first: every WorldObject's Awake reads it.
        var list = Add<GameObjectList>(Obj("GameObjectList"));
        var tier = Add<UnitTier>(Obj("UnitTier"));
        // Prefabs.Fill receives the registry and the UnitTier before any other scene object is
        // made.
        Prefabs.Fill(list, tier);
        // Next the starter, so the bases are bound before the stations' weapons look at them.
        var starter = Add<LevelStarter>(Obj("LevelStarter"));
        Add<PlayerBuffManagerment>(Obj("PlayerBuffManagerment"));
        Add<EventSystem>(Obj("EventSystem"));
        Add<LevelInfoHolder>(Obj("LevelInfoHolder"), l =>
        {
            // These bounds match the ground collider built by Ground: x from -200 to 200 and z
            // from -100 to 250.
            l.levelEdge = new LevelEdges { xMin = -200f, xMax = 200f, zMin = -100f, zMax = 250f };
            l.bridgeGlow = Material();
        });
        // The ground is laid before any player or building, so it exists when the casting code
        // looks for it.
        Ground();
        Dialogue();
        Add<Music>(Obj("Music"), m =>
        {
            m.gameObject.AddComponent<AudioSource>();
            // Each music list holds one blank clip. The space flag from the build index picks
            // between them inside Music.
            m.musicPeace = new[] { Clip() }; m.musicWar = new[] { Clip() }; m.musicSpace = new[] { Clip() };
            m.space = space;
        });
        var spawn = Obj("PlayerSpawn");
        // The spawn's AudioListener starts disabled.
        Add<AudioListener>(spawn, a => a.enabled = false);
        Add<PlayerSpawn>(spawn);
        Add<HealthBarManager>(Obj("HealthBarManager"), h => h.healthbar = HealthBar());
        // Cameras returns the UnitCam component from the inactive close-up camera, and Hud later
        // hands it to the unit status panel.
        var unitCam = Cameras(space);

        // The human side before the HUD: the commander's Update (which pauses on the map key) runs
        // before the tactical map's (which resumes on it), so one press does one of the two.
        Transform units, buildings;
        // The human player is side 0 and the AI is side 1. Side fills units and buildings with the
        // new player's containers, and the forward base goes under buildings while the mobile base
        // goes under units.
        var human = Side<Human>("Human", 0, Factions.Empire, new Color(0.2f, 1f, 0.3f), out units, out buildings);
        // The body is positioned after Prefabs.Body creates it, at the fixed forward base spot.
        var fb = Prefabs.Body<ForwardBase>("ForwardBase", buildings, false, ItemTypes.Forward_Base, 5000, 2000, 30, 4f);
        fb.transform.position = ForwardBasePosition;
        fb.activateRange = 30f; fb.spawnAmount = 2;
        // Zone and Selectable give the base the same child zone and selectable canvas that each
        // station and the headquarters get.
        fb.zone = Zone(fb.transform);
        fb.graphicRaycaster = Selectable(fb);
        // The rotating weapon is a child of the forward base, and only its GameObject is stored on
        // the base.
        fb.rotatingWeapon = Prefabs.Gun<Cannon>("RotatingWeapon", fb.transform, false, ItemTypes.Forward_Base, 40, 0, 0, 30, 1f).gameObject;
        var mb = Prefabs.Body<MobileBase>("MobileBase", units, false, ItemTypes.Empire_Commander, 4000, 1500, 30, 1.5f);
        // The "Player" tag marks the mobile base.
        mb.tag = "Player";
        // The mobile base starts at z -12. That is also where the main camera's line of sight
        // meets the ground (see Cameras).
        mb.transform.position = new Vector3(0f, 0f, -12f);
        mb.baseMoveSpeed = 8f; mb.turnSmoothing = 10f; mb.buffRange = 20f;
        // Three empty child objects serve as the mobile base's weapon slots.
        mb.weaponSlots = Many(3, i => Obj("WeaponSlot" + i, mb.transform));
        starter.c = fb;
        starter.f = mb;

        // The canvas is made only after the human side exists, which keeps the Update order
        // described above.
        var canvas = Obj("Canvas");
        Hud(canvas.transform, list, unitCam);

        // The same out variables are reused, so from here units and buildings point at the AI's
        // containers.
        var ai = Side<AI>("AI", 1, Factions.Federation, new Color(1f, 0.2f, 0.2f), out units, out buildings);
        ai.globalTurretCount = 8;
        ai.closeTurretCount = 6;
        ai.smallSpawnTimerUp = 20f;
        ai.smallSpawnTimerDown = 30f;
        for (int i = 0; i < StationPositions.Length; i++)
            Station("Station" + i, buildings, StationPositions[i]);
        var hq = Prefabs.Body<DefBase>("DefBase", buildings, true, ItemTypes.AI_Base, 8000, 3000, 40, 5f);
        hq.transform.position = HeadquartersPosition;
        hq.activateRange = 40f; hq.dPModifier = 5;
        hq.asscoiatedBoss = ItemTypes.GiantBallisticTank;
        // The headquarters gets the same zone and map-select button as the stations.
        hq.zone = Zone(hq.transform);
        hq.graphicRaycaster = Selectable(hq);
        // This gun is kept only as a child of the headquarters; no field refers to it.
        Prefabs.Gun<Cannon>("DefBaseGun", hq.transform, true, ItemTypes.AI_Base, 50, 0, 0, 35, 1.5f);

        // MissionTypes runs last, so it receives both finished players, the registry and the HUD
        // canvas.
        MissionTypes.Build((MapTypes)buildIndex, list, canvas.transform, human, ai);
    }

    /// <summary>Flat ground on the layer the weapons, deployment and abilities cast at, and the plane the mouse is traced on.</summary>
    static void Ground()
    {
        // Two identical colliders are made, one on each named layer, so casts against either layer
        // hit the same flat area.
        foreach (string layer in new[] { "Ground", "MouseRay" })
        {
            var g = Obj(layer);
            // The layer number comes from Prefabs.Layer for the given name.
            g.layer = Prefabs.Layer(layer);
            // The collider's centre is at y -0.5 with height 1, so its top face is at y 0. Centred
            // on z 75 with depth 350, it spans z -100..250; its width of 400 spans x -200..200.
            g.transform.position = new Vector3(0f, -0.5f, 75f);
            Add<BoxCollider>(g, b => b.size = new Vector3(400f, 1f, 350f));
        }
    }

    /// <summary>
    /// Creates a player of type T with its side number, faction, team colour and a username equal
    /// to the object name. The player is given two child containers, and they are handed back
    /// through the out parameters.
    /// </summary>
    static T Side<T>(string name, int sides, Factions faction, Color color, out Transform units, out Transform buildings) where T : Player
    {
        var go = Obj(name);
        var p = Add<T>(go, x => { x.sides = sides; x.faction = faction; x.teamColor = color; x.username = name; });
        units = Add<Units>(Obj("Units", go.transform)).transform;
        buildings = Add<Buildings>(Obj("Buildings", go.transform)).transform;
        return p;
    }

    /// <summary>
    /// The zone is a child object carrying only a MeshRenderer, and its transform is stored on the
    /// building.
    /// </summary>
    static Transform Zone(Transform building)
    {
        var z = Obj("Zone", building);
        Add<MeshRenderer>(z);
        return z.transform;
    }

    /// <summary>The building's canvas, with the button that selects it on the tactical map.</summary>
    static GraphicRaycaster Selectable(WorldObject building)
    {
        // Prefabs.Canvas supplies the building's own canvas. A button on it calls the building's
        // FullmapSelect.
        var raycaster = Prefabs.Canvas(building.transform);
        Button("Select" + building.name, raycaster.transform, building.FullmapSelect);
        return raycaster;
    }

    static void Station(string name, Transform parent, Vector3 position)
    {
        // Stations use the AI_Station item type and are parented under the AI buildings passed in.
        var s = Prefabs.Body<ProductionBase>(name, parent, true, ItemTypes.AI_Station, 1500, 500, 20, 3f);
        s.transform.position = position;
        s.activateRange = 30f; s.dPModifier = 2; s.amountDeployOnDeath = 3;
        // Every station gets the same beacon object from Prefabs.
        s.psb = Prefabs.beacon;
        s.zone = Zone(s.transform);
        s.graphicRaycaster = Selectable(s);
        // Four perk icons sit on the station's own selectable canvas.
        s.miniPerkIcons = Many(4, i => Ui<Image>("PerkIcon" + i, s.graphicRaycaster.transform));
        s.plane = Add<MeshRenderer>(Obj("Plane", s.transform));
        s.activateMat = Material();
        // The low-life effect starts inactive.
        s.lowlifeEffects = new[] { Obj("LowLifeFX", s.transform, false) };
        // The idle effect is an Animation added to the station object itself.
        s.idleEffect = Add<Animation>(s.gameObject);
        s.unitAugmentations = new UnitAugmentations();
    }

    static void Dialogue()
    {
        var go = Obj("DialogueSystem");
        go.AddComponent<AudioSource>();
        var d = Add<DialogueSystem>(go);
        // Every dialogue a short placeholder line named after its field; every alert a blank clip.
        foreach (var f in typeof(DialogueSystem).GetFields().Where(f => f.FieldType == typeof(Dialogues[])))
            f.SetValue(d, new[] { new Dialogues { dialogue = "[" + f.Name + "]", timer = 3f, colorPreset = ColorPresets.Empire_Green, iconSlot = DialogueIconSlots.Left, icon = Sprite() } });
        // Every public AudioClip[] field gets a single blank clip in the same way.
        foreach (var f in typeof(DialogueSystem).GetFields().Where(f => f.FieldType == typeof(AudioClip[])))
            f.SetValue(d, new[] { Clip() });
        // Four faction text colours are set, in order green, blue, red, white.
        d.factionTextColor = new[] { Color.green, Color.blue, Color.red, Color.white };
    }

    static UnitCam Cameras(bool space)
    {
        var main = Obj("MainCam");
        main.tag = "MainCamera";
        // The camera is at height 36, 30 units behind the origin. It looks along (0, -36, 18),
        // dropping 36 for every 18 forward, so its centre line meets the ground at (0, 0, -12),
        // where the mobile base starts. That point is about 40 units away, inside the far plane of
        // 80.
        main.transform.position = new Vector3(0f, 36f, -30f);
        main.transform.rotation = Quaternion.LookRotation(new Vector3(0f, -36f, 18f));
        Add<Camera>(main, c => { c.fieldOfView = 60f; c.farClipPlane = 80f; });
        // The image effects are added by Type through AddComponent(Type), one component each.
        foreach (var t in new[] { typeof(ContrastEnhance), typeof(Antialiasing), typeof(MotionBlur), typeof(ColorCorrectionCurves), typeof(AsciiImageEffect.Ascii), typeof(BloomOptimized) })
            main.AddComponent(t);
        Add<MainCam>(main, m => m.space = space);

        var full = Obj("FullmapCam");
        // Placed 100 above z 75 and looking straight down with +z as screen up. orthographicSize
        // 200 is half the view height, giving z -125..275, which covers the level's -100..250. The
        // far plane of 300 is well past the ground 100 below.
        full.transform.position = new Vector3(0f, 100f, 75f);
        full.transform.rotation = Quaternion.LookRotation(Vector3.down, Vector3.forward);
        Add<Camera>(full, c => { c.orthographicSize = 200f; c.farClipPlane = 300f; });
        Add<FullmapCam>(full);

        var root = Obj("CamRoot");
        // The unit camera object is a child of the rotating root, so CamRootRotate moves it by
        // turning the root.
        var unitCam = Obj("RootCam", root.transform);
        unitCam.transform.localPosition = new Vector3(0f, 20f, -20f);
        Add<NoiseAndGrain>(unitCam);
        Add<CamRootRotate>(root, r => r.unitCam = unitCam.transform);

        var ev = Obj("EventCam");
        var evCam = Obj("EventCamera", ev.transform);
        evCam.transform.localPosition = new Vector3(0f, 30f, -20f);
        Add<Camera>(evCam);
        Add<NoiseAndGrain>(evCam);
        // The event background is a MenuModule made with no parent and inactive.
        Add<EventCam>(ev, e => e.backGround = Module<EventBackground>("EventBackground", null, false));

        // The close-up camera rig starts inactive. Its camera child sits 4 up and 6 behind the
        // rig's origin.
        var film = Obj("UnitCam", null, false);
        var filmCam = Obj("UnitCamera", film.transform);
        filmCam.transform.localPosition = new Vector3(0f, 4f, -6f);
        Add<Camera>(filmCam);
        Add<NoiseAndGrain>(filmCam);
        return Add<UnitCam>(film, u => u.unitcam = filmCam.transform);
    }

    static QuaterBar HealthBar()
    {
        // The health bar is made inactive under Prefabs.Holder and given to HealthBarManager as
        // the bar it uses.
        var bar = Ui<QuaterBar>("HealthBar", Prefabs.Holder, false);
        // An empty elements array means the bar has no SimpleAnimations elements.
        bar.elements = new SimpleAnimations.Elements[0];
        bar.hpBar = Ui<Image>("Hp", bar.transform); bar.shieldBar = Ui<Image>("Shield", bar.transform); bar.timerBar = Ui<Image>("Timer", bar.transform);
        // Four status icon slots, all starting inactive.
        bar.statusIcons = Many(4, i => Ui<Image>("Status" + i, bar.transform, false));
        bar.fullHp = Color.green; bar.lowHp = Color.red;
        return bar;
    }

    /// <summary>A sliding panel (MenuModule) with its rolling content window.</summary>
    static T Module<T>(string name, Transform parent, bool active) where T : MenuModule
    {
        var m = Ui<T>(name, parent, active);
        // The panel's size range, from 10×10 up to 300×120, and its speed are the same for every
        // module built here.
        m.minSize = new Vector2(10f, 10f); m.maxSize = new Vector2(300f, 120f); m.menuSpeed = 2000f;
        m.rollingWindow = Ui<RectTransform>(name + "Window", m.transform);
        // The rolling content (60 high) sits inside a window 100 high.
        m.rollingWindow.sizeDelta = new Vector2(300f, 100f);
        m.rollingContent = Ui<RectTransform>(name + "Content", m.rollingWindow);
        m.rollingContent.sizeDelta = new Vector2(300f, 60f);
        return m;
    }

    static SimpleAnimations.Elements Element(Transform parent, string name)
    {
        // Each element is an inactive Image faded by alpha.
        return new SimpleAnimations.Elements { element = Ui<Image>(name, parent, false), type = AnimationType.Alpha_Fade };
    }

    static T Animated<T>(string name, Transform parent, bool active, int elements = 0) where T : SimpleAnimations
    {
        var a = Ui<T>(name, parent, active);
        // Many with a count of 0 yields an empty array, so the default gives no elements.
        a.elements = Many(elements, i => Element(a.transform, name + "Element" + i));
        return a;
    }

    /// <summary>A button that, clicked, calls the handler the code offers on the component it carries.</summary>
    static T ButtonOf<T>(string name, Transform parent, bool active, Func<T, Action> handler, int elements = 0) where T : SimpleAnimations
    {
        // Build.Button requires a handler, so an empty one is passed and the real listener is
        // added below.
        var b = Button(name, parent, () => { }, active);
        var a = b.gameObject.AddComponent<T>();
        a.elements = Many(elements, i => Element(a.transform, name + "Element" + i));
        // The handler function is evaluated on every click. It picks the action from the component
        // as it is at that moment, then calls it.
        b.onClick.AddListener(() => handler(a)());
        return a;
    }

    static void Hud(Transform canvas, GameObjectList list, UnitCam unitCam)
    {
        var rk = Add<ReferenceKeeper>(canvas.gameObject);
        var field = Add<PlayFieldScreen>(Obj("PlayField", canvas));
        // The HUD stays up on the paused tactical map (deploying by click is done there); the play
        // field holds what only the running battle shows.
        var ui = Obj("HUD", canvas, false);
        rk.ui = ui;
        rk.deployPanel = Ui<RectTransform>("DeployPanel", ui.transform);
        rk.abilityPanel = Ui<RectTransform>("AbilityPanel", ui.transform);
        // Deployment buttons are named from 1 while their index counts from 0, so Deploy1 gets
        // bNumber 0.
        rk.deploymentButtons = Many(4, i =>
        {
            var d = Casting<DeployMentButton>("Deploy" + (i + 1), rk.deployPanel);
            d.bNumber = i;
            // Casting creates the button with an empty handler, so Deploy is attached here as the
            // listener that acts.
            d.GetComponent<Button>().onClick.AddListener(d.Deploy);
            return d;
        });
        rk.abilities = Many(3, i =>
        {
            var a = Casting<AbilityButton>("Ability" + (i + 1), rk.abilityPanel);
            a.buttonNumber = i;
            // Each ability button gets its own new FancyEffects instance.
            a.fancyEffects = new FancyEffects();
            a.GetComponent<Button>().onClick.AddListener(a.CastAbility);
            return a;
        });

        var hp = Animated<HpDisplay>("HpDisplay", ui.transform, true);
        hp.hpBar = Ui<Image>("HpBar", hp.transform, false); hp.shieldBar = Ui<Image>("ShieldBar", hp.transform, false);
        hp.shieldRegen = Label("ShieldRegen", hp.transform, false); hp.shieldRegenSymbol = Label("ShieldRegenSymbol", hp.transform, false);
        hp.shieldAmont = Label("Shield", hp.transform, false);
        hp.hpRegen = Label("HpRegen", hp.transform, false); hp.hpRegenSymbol = Label("HpRegenSymbol", hp.transform, false);
        hp.hpAmount = Label("Hp", hp.transform, false);
        hp.line = Ui<Image>("Line", hp.transform, false);
        // Chained assignment sets every "full" or "high" colour to green; the next line sets every
        // "low" colour to red.
        hp.shieldBarColor = Color.cyan; hp.hpBarFull = hp.hpFull = hp.shieldColorFull = hp.hpRegenHigh = hp.shieldRegenHigh = Color.green;
        hp.hpBarLow = hp.hpLow = hp.shieldColorLow = hp.hpRegenLow = hp.shieldRegenLow = Color.red;
        rk.hpDisplay = hp;
        // The power display is built with two fading elements, while the hp display is built with
        // none.
        var power = Animated<PowerDisplay>("PowerDisplay", ui.transform, true, 2);
        power.ripplePattern = Ui<Image>("Ripple", power.transform); power.powerBar = Ui<Image>("PowerBar", power.transform, false);
        power.powerText = Label("Power", power.transform, false); power.powerRegen = Label("PowerRegen", power.transform, false);
        power.powerSymbol = Label("PowerSymbol", power.transform, false);
        rk.powerDisplay = power;
        rk.minimapButton = Add<MinimapButton>(Button("TacticalMap", ui.transform, () => { }).gameObject);
        // A click on the tactical map button calls PauseGame on its MinimapButton.
        rk.minimapButton.GetComponent<Button>().onClick.AddListener(rk.minimapButton.PauseGame);
        rk.tensionBar = Add<DPPowerBar>(Ui<Animator>("TensionBar", ui.transform).gameObject, t => t.fill = Ui<Image>("TensionFill", t.transform));

        // The minimap panel is under the play field, not under the HUD.
        rk.minimapBackground = Module<MiniMapBackground>("Minimap", field.transform, false);
        var obj = Module<ObjectivePanel>("ObjectivePanel", canvas, false);
        obj.title = Label("ObjectiveTitle", obj.transform); obj.objText = Label("ObjectiveText", obj.rollingContent);
        obj.toolTipPanel = Obj("ToolTip", obj.transform, false);
        // The objective tooltip starts with empty icon and text arrays.
        obj.toolIcon = new Image[0]; obj.toolText = new Text[0];
        rk.objPanel = obj;
        var pick = Ui<PickUpPanel>("PickUpPanel", canvas, false);
        pick.title = Label("PickUpTitle", pick.transform); pick.textBody = Label("PickUpBody", pick.transform);
        pick.pickUpGroup = Obj("PickUpGroup", pick.transform);
        // Four decree text boxes are grouped under PickUpGroup.
        pick.textBox = Many(4, i => Label("Decree" + i, pick.pickUpGroup.transform));
        pick.canvasGroup = Add<CanvasGroup>(pick.gameObject);
        rk.pickUpPanel = pick;
        var notice = Ui<NoticePanel>("NoticePanel", canvas, false);
        // Five notice lines start inactive, each with a FadingNoticeText.
        notice.texts = Many(5, i => Add<FadingNoticeText>(Label("Notice" + i, notice.transform, false).gameObject));
        rk.notice = notice;
        // The log line is made under Prefabs.Holder and handed to NoticeLogs as the text object it
        // uses.
        var logLine = Label("LogLine", Prefabs.Holder);
        rk.noticeLogs = Add<NoticeLogs>(Ui<RectTransform>("NoticeLogs", canvas, false).gameObject, n => n.text = logLine.gameObject);
        var record = Ui<DialogueRecord>("DialogueRecord", Prefabs.Holder);
        record.imageLeft = Ui<Image>("Left", record.transform); record.imageRight = Ui<Image>("Right", record.transform);
        // Both portrait images start disabled on the record line, which is then given to the
        // dialogue log.
        record.imageLeft.enabled = record.imageRight.enabled = false;
        record.text = Label("Line", record.transform);
        rk.dialogueLogs = Add<DialogeLog>(Ui<RectTransform>("DialogueLogs", canvas, false).gameObject, d => d.conponentText = record.gameObject);
        var status = Module<UnitStatusInfo>("UnitStatusInfo", canvas, false);
        status.unitIcon = Ui<Image>("UnitIcon", status.transform); status.unitHealth = Ui<Image>("UnitHealth", status.transform);
        status.unitShield = Ui<Image>("UnitShield", status.transform); status.factionIcon = Ui<Image>("FactionIcon", status.transform);
        status.statusText = Label("UnitStatus", status.transform);
        status.unitcam = unitCam;
        status.statusInfoSlots = Many(4, i =>
        {
            var s = Ui<StatusInfoSlot>("StatusSlot" + i, status.rollingContent, false);
            s.icon = Ui<Image>("Icon", s.transform); s.text = Label("StatusText" + i, s.transform);
            return s;
        });
        status.hpFull = Color.green; status.hpLow = Color.red;
        rk.statusInfo = status;
        rk.marker00 = Ui<Marker00>("Marker", field.transform, false);
        rk.marker00.gameObject.AddComponent<Image>();
        var timers = Ui<TimerManager>("Timers", canvas);
        // The green and red timer slots are built under Prefabs.Holder by Timer.
        timers.greenTimer = Timer("GreenTimer"); timers.redTimer = Timer("RedTimer");
        rk.timerManager = timers;
        var monitors = Ui<HealthMonitorManager>("HealthMonitors", canvas);
        monitors.healthMonitor = Monitor();
        rk.hpMonitor = monitors;
        // The escape, retreat and station buttons start inactive on the play field. Their clicks
        // call Clicked, ReturnToMenu and Clicked on the components they carry.
        rk.emergencyEscape = ButtonOf<EmergencyEscape>("EmergencyEscape", field.transform, false, e => e.Clicked);
        rk.retreatButton = ButtonOf<RetreatButton>("RetreatButton", field.transform, false, r => r.ReturnToMenu);
        rk.deployStation = ButtonOf<DeployStationButton>("DeployStation", field.transform, false, d => d.Clicked);
        rk.selectFrame = Ui<SelectFrame>("SelectFrame", canvas, false);
        rk.selectFrame.gameObject.AddComponent<Image>();
        var error = Label("ErrorText", canvas);
        // The AudioSource is added before ErrorText, so it is already there when the ErrorText
        // component is attached.
        error.gameObject.AddComponent<AudioSource>();
        Add<ErrorText>(error.gameObject);
        var window = Ui<DialogueWindow>("DialogueWindow", canvas);
        window.gameObject.AddComponent<CanvasGroup>();
        window.dialogueText = Label("DialogueText", window.transform);
        window.leftIcon = Obj("LeftIcon", window.transform, false); window.rightIcon = Obj("RightIcon", window.transform, false);
        window.leftImage = Ui<Image>("LeftImage", window.leftIcon.transform); window.rightImage = Ui<Image>("RightImage", window.rightIcon.transform);
        var recall = Animated<Recall>("Recall", canvas, true);
        recall.gameObject.AddComponent<AudioSource>();
        recall.particle = Add<ParticleSystem>(Obj("RecallParticle", recall.transform));
        recall.text = Label("RecallTimer", recall.transform, false); recall.progressBar = Ui<Image>("RecallBar", recall.transform, false);
        recall.cube = Obj("RecallCube", recall.transform, false);
        // The recall panel is registered on the GameObjectList as well as being kept under the
        // canvas.
        list.recall = recall;

        var map = Ui<FullMapScreen>("FullMap", canvas, false);
        rk.fullMap = map;
        // The resume module is active, but it sits under the inactive full map, so it only shows
        // while the map is up.
        var back = Module<BackToField>("BackToField", map.transform, true);
        Button("Resume", back.transform, back.Resume);
        var recallButton = Add<RecallButton>(Button("RecallButton", map.transform, () => { }).gameObject);
        recallButton.thisImage = Ui<Image>("RecallIcon", recallButton.transform);
        recallButton.number = Label("RecallCharges", recallButton.transform);
        // The recall button's real listener is Clicked; the handler given to Button does nothing.
        recallButton.GetComponent<Button>().onClick.AddListener(recallButton.Clicked);
        Ui<Animator>("FullMapSelectPanel", map.transform).gameObject.AddComponent<FullMapSelectPanel>();

        var loading = Ui<LoadingToMenu>("LoadingToMenu", canvas, false);
        loading.icon = Ui<RectTransform>("LoadingIcon", loading.transform);
        loading.lowerleft = Ui<RectTransform>("LowerLeft", loading.transform); loading.upperright = Ui<RectTransform>("UpperRight", loading.transform);
        loading.speed = 20f; loading.empire = Sprite(); loading.union = Sprite();
        rk.loadingScreen = loading;
        // The fade panel is a CanvasGroup on its own inactive object.
        rk.fadePanel = Ui<CanvasGroup>("FadePanel", canvas, false);
        // This settings menu is built with true, while the hub builds its own with false.
        SettingsMenu.Build(canvas, true);
        TitleScene.Cursor(canvas);
    }

    static T Casting<T>(string name, Transform parent) where T : CastingButton
    {
        var b = Add<T>(Button(name, parent, () => { }).gameObject);
        // Every ring, bar and icon on a casting button starts inactive. Only the outer and inner
        // colours are set here.
        b.outerRing = Ui<Image>("OuterRing", b.transform, false); b.outerBar = Ui<Image>("OuterBar", b.transform, false);
        b.innerRing = Ui<Image>("InnerRing", b.transform, false); b.innerBarMax = Ui<Image>("InnerBarMax", b.transform, false);
        b.innerBarCur = Ui<Image>("InnerBarCur", b.transform, false);
        b.icon = Ui<Image>("Icon", b.transform, false); b.iconBackground = Ui<Image>("IconBackground", b.transform, false);
        b.outerColor = Color.green; b.innerColor = new Color(0.2f, 1f, 0.3f, 0.5f);
        return b;
    }

    static TimerSlot Timer(string name)
    {
        // Each timer slot is made inactive under Prefabs.Holder, with a LayoutElement so a layout
        // group can place copies of it.
        var t = Animated<TimerSlot>(name, Prefabs.Holder, false);
        t.gameObject.AddComponent<LayoutElement>();
        t.outerBar = Ui<Image>("Bar", t.transform); t.symbol = Label("Symbol", t.transform); t.timeText = Label("Time", t.transform);
        return t;
    }

    static HealthMonitorSlot Monitor()
    {
        var m = Button("HealthMonitor", Prefabs.Holder, () => { }, false).gameObject.AddComponent<HealthMonitorSlot>();
        m.GetComponent<Button>().onClick.AddListener(m.Clicked);
        // The monitor button has a preferred width of 60 for the layout it is placed in.
        m.gameObject.AddComponent<LayoutElement>().preferredWidth = 60f;
        m.elements = new SimpleAnimations.Elements[0];
        m.shakeTrans = Ui<RectTransform>("Shake", m.transform);
        // The icon and both bars are children of shakeTrans, so moving that transform moves all
        // three together.
        m.icon = Ui<Image>("Icon", m.shakeTrans); m.hpBar = Ui<Image>("Hp", m.shakeTrans); m.shieldBar = Ui<Image>("Shield", m.shakeTrans);
        m.fullHp = Color.green; m.lowHp = Color.red;
        return m;
    }
}
