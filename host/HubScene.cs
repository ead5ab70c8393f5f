using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene 1, the hub, as the hub scene held it: the OutofLevelCanvas with the inventory (bag and
/// equipment slots), the map screen (a slot per campaign map and maps for the random pool), the
/// select panel with the decrees and recycling, the skill tree (703 nodes), the loot panel, the
/// tooltips, the corner buttons and the cursor. The scene's pointer enter/exit triggers are kept in
/// Pointer: a click first moves the pointer onto its button, as a mouse does.
/// </summary>
public static class HubScene
{
    public static void Build()
    {
        under = null;
        prefabs = Obj("Prefabs", null, false).transform;
        var canvas = Obj("Canvas").transform;
        var oc = Add<OutofLevelCanvas>(canvas.gameObject);

        // Inventory: the bag slots carry their InventSlot, the equipment rows hold theirs behind a SlotRef.
        var invent = SlideIn<InventScreen>("InventScreen", canvas);
        var items = Add<ItemDatabase>(Obj("ItemDatabase", canvas));
        items.slotObjs = Many(SPDatabase.current.maxSlot, i => Slot("Bag " + i, invent.transform, false).gameObject);
        items.deployObjs = Many(4, i => Row("Deploy " + i, invent.transform));
        items.abilityObjs = Many(3, i => Row("Ability " + i, invent.transform));
        items.armorObjs = Many(3, i => Row("Armor " + i, invent.transform));
        items.weaponObjs = Many(3, i => Row("Weapon " + i, invent.transform));

        // Maps: each campaign mission's map, and a map of each mission type (no campaign value) for the random pool.
        var maps = SlideIn<MapScreen>("MapScreen", canvas);
        Add<MissionManager>(Obj("MissionManager", canvas));
        for (var m = CampainMission.Intro_Mission; m <= CampainMission.Trap; m++)
            Map("Map " + m, maps.transform, m, (MapTypes)((int)m + 1));
        for (var t = MapTypes.S_Scout; t <= MapTypes.S_Bosskill; t++)
            Map("Map Pool " + t, maps.transform, CampainMission.None, t);

        // The select panel over an item or a map: the four decrees and recycling.
        var panel = Ui<RectTransform>("SelectPanel", canvas, false).gameObject;
        Add<Animator>(panel);
        var select = Add<SelectPanel>(panel);
        select.insight = On<DecreeOfInsight>("Insight", panel.transform, d => d.Clicked, (d, i) => d.icon = i).gameObject;
        select.obedi = On<DecreeOfObedience>("Obedience", panel.transform, d => d.Clicked, (d, i) => d.icon = i).gameObject;
        select.betra = On<DecreeOfBetrayal>("Betrayal", panel.transform, d => d.Clicked, (d, i) => d.icon = i).gameObject;
        select.chaos = On<DecreeOfChaos>("Chaos", panel.transform, d => d.Clicked, (d, i) => d.icon = i).gameObject;
        select.recycle = On<RecycleItem>("Recycle", panel.transform, d => d.Clicked, (d, i) => d.icon = i).gameObject;

        // The skill tree, opened by SkillTreeButton and closed by ExitSkillTree (with the fade and the corner buttons).
        var tree = Ui<RectTransform>("SkillTree", canvas, false).gameObject;
        Add<Circles>(Obj("Circles", tree.transform), c => c.circle = Prefab("Circle", g => Add<Circle>(g)));
        Add<RemainSkillPointText>(Label("RemainSkillPoint", tree.transform).gameObject);
        var skills = Add<PlayerSkills>(Obj("PlayerSkills", canvas));
        skills.totalSkillButtons = Many(703, i => SkillNode(i, tree.transform).gameObject);
        var treeButton = Ui<SkillTreeButton>("SkillTreeButton", canvas);
        treeButton.outer = Ui<Image>("Outer", treeButton.transform).transform;
        treeButton.inner = Ui<Image>("Inner", treeButton.transform).transform;
        Click(treeButton.gameObject, () => { treeButton.Clicked(); tree.SetActive(true); });
        var exit = Ui<ExitSkillTree>("ExitSkillTree", canvas, false);
        Click(exit.gameObject, () => { exit.Clicked(); tree.SetActive(false); });
        oc.cornorButtons = Add<CornerButtons>(Obj("CornerButtons", canvas), c => c.buttons = new[] { treeButton.gameObject, exit.gameObject });
        var fade = Ui<FadeOutPanel>("FadeOutPanel", canvas, false);
        fade.gameObject.AddComponent<CanvasGroup>();
        oc.fadeOutPanel = fade;

        // Texts the hub shows: lore and credits, errors, the loot panel with its exp bar and new item.
        var info = Ui<MissionInfo>("MissionInfo", canvas);
        info.rollingSpeed = 20f;
        info.rollingTimer = 30f;
        Label("MissionInfo Text", info.transform);
        var error = Label("ErrorText", canvas);
        error.gameObject.AddComponent<AudioSource>();
        Add<ErrorText>(error.gameObject);
        var badgeSlot = Prefab("BadgeSlot", g =>
        {
            Add<BadgeSlot>(g, b => { b.badgeSprite = Ui<Image>("Badge Image", g.transform); b.badgeCount = Label("Badge Count", g.transform); b.landSound = Clip(); });
        });
        var loot = Ui<LootInfoPanel>("LootInfoPanel", canvas);
        loot.insight = Reward("Loot Insight", loot.transform);
        loot.obedience = Reward("Loot Obedience", loot.transform);
        loot.betrayal = Reward("Loot Betrayal", loot.transform);
        loot.chaos = Reward("Loot Chaos", loot.transform);
        loot.summaryText = Label("Loot Summary", loot.transform);
        loot.moveSpeed = 2000f;
        loot.audiosource = loot.gameObject.AddComponent<AudioSource>();
        loot.badgeSlot = badgeSlot;
        loot.badgeArea = Ui<RectTransform>("Loot Badges", loot.transform);
        loot.expBar = Ui<ExpBar>("ExpBar", loot.transform, false);
        loot.expBar.expBar = Ui<Image>("Exp Fill", loot.expBar.transform);
        loot.expBar.expNumber = Label("Exp Number", loot.expBar.transform);
        loot.expBar.lvNumber = Label("Exp Level", loot.expBar.transform);
        loot.lootItemSlot = Ui<LootItemSlot>("LootItemSlot", loot.transform, false);
        loot.lootItemSlot.lootIcon = Ui<Image>("Loot Icon", loot.lootItemSlot.transform);
        loot.lootItemSlot.landSound = Clip();
        loot.generatedItem = new BaseItem();

        // Badge collection, behind its corner button; progress reset, full wipe, credits and the two links.
        var badges = Ui<BadgeCollection>("BadgeCollection", canvas, false);
        badges.gameObject.AddComponent<CanvasGroup>().alpha = 0f;
        badges.badgeSlot = badgeSlot;
        badges.badgeArea = Ui<RectTransform>("Collection Badges", badges.transform);
        Click(Ui<Image>("BadgeButton", canvas).gameObject, () => badges.DisplayBadge());
        On<ResetButton>("ResetButton", canvas, r => r.Clicked, (r, i) => r.thisImage = i);
        On<FullWipe>("FullWipe", canvas, w => w.Clicked, (w, i) => w.thisImage = i);
        On<CreditButton>("CreditButton", canvas, c => c.Clicked);
        On<KickstarterButton>("KickstarterButton", canvas, k => k.Clicked);
        On<GreenLight>("GreenLight", canvas, g => g.Clicked);

        // The OutofLevelCanvas's parts: screens, tooltips, circles, decree counters, skill art, sounds.
        oc.selectPanel = panel;
        oc.inventScreen = invent.gameObject;
        oc.mapScreen = maps.gameObject;
        var tip = Ui<ToolTip>("ToolTip", canvas, false);
        tip.title = Label("ToolTip Title", tip.transform);
        tip.itName = Label("ToolTip Name", tip.transform);
        tip.posiT = Label("ToolTip Positive", tip.transform);
        tip.negaT = Label("ToolTip Negative", tip.transform);
        tip.stats = Label("ToolTip Stats", tip.transform);
        oc.toolTip = tip.gameObject;
        var mapTip = Ui<MapToolTip>("MapToolTip", canvas, false);
        mapTip.mapName = Label("MapToolTip Name", mapTip.transform);
        mapTip.posiT = Label("MapToolTip Perks", mapTip.transform);
        mapTip.stats = Label("MapToolTip Stats", mapTip.transform);
        oc.mapToolTip = mapTip.gameObject;
        var small = Ui<LootToolTip>("SmallToolTip", canvas, false);
        small.title = Label("SmallToolTip Title", small.transform);
        small.descrption = Label("SmallToolTip Text", small.transform);
        oc.smallTooltip = small;
        var loading = Ui<Image>("LoadingImage", canvas, false).gameObject;
        Add<TextLoadIndicator>(Label("LoadPercent", loading.transform).gameObject);
        Add<StagedTextIndicator>(Label("LoadStages", loading.transform).gameObject);
        oc.loadingImage = loading;
        oc.redCircle = Add<RedCircle>(Ui<Image>("RedCircle", maps.transform).gameObject).gameObject;
        oc.greenCircle = Prefab("GreenCircle", g => Add<GreenCircle>(g));
        oc.insight = Label("Decrees Insight", canvas);
        oc.betra = Label("Decrees Betrayal", canvas);
        oc.obedi = Label("Decrees Obedience", canvas);
        oc.chaos = Label("Decrees Chaos", canvas);
        oc.unlearnedColorSet = Many(4, i => Color.gray);
        oc.learnedColorSet = Many(4, i => Color.white);
        oc.aim = Sprite(); oc.aoe = Sprite(); oc.armor = Sprite(); oc.buff = Sprite(); oc.shield = Sprite(); oc.dmg = Sprite();
        oc.deploy = Sprite(); oc.penetrat = Sprite(); oc.resist = Sprite(); oc.firerate = Sprite(); oc.hp = Sprite();
        oc.hpRegen = Sprite(); oc.statusEffect = Sprite(); oc.statusResist = Sprite(); oc.cost = Sprite(); oc.health = Sprite();
        oc.move = Sprite(); oc.reflect = Sprite(); oc.cd = Sprite(); oc.lifeSpan = Sprite(); oc.reach = Sprite(); oc.drop = Sprite();
        oc.mouseOver = Clip(); oc.mouseClick = Clip();
        oc.mouseRelated = canvas.gameObject.AddComponent<AudioSource>();
        oc.colorIndicator = Ui<Image>("ColorIndicator", tip.transform);
        oc.redIndicator = Sprite(); oc.yellowIndicator = Sprite(); oc.blueIndicator = Sprite(); oc.greenIndicator = Sprite();
        oc.itemToModify = new BaseItem();
        oc.mapToModify = new BaseMap();

        Add<ClickClick>(Obj("ClickClick", maps.transform));
        SettingsMenu.Build(canvas, false);
        TitleScene.Cursor(canvas);
    }

    static GameObject under;
    static Transform prefabs;

    /// <summary>
    /// The pointer moves onto the object (null: onto nothing): the scene's event triggers call the
    /// exit handler of the object it leaves and the enter handler of the one it reaches.
    /// </summary>
    public static void Pointer(GameObject go)
    {
        if (go == under)
            return;
        if (under != null)
            Hover(under, false);
        under = go;
        if (go != null)
            Hover(go, true);
    }

    /// <summary>The pointer enter (or exit) trigger of each kind of hub object, prefab copies included; the
    /// badges, the loot and the mission's objects have MouseOverDescriptions and MouseOverCancel.</summary>
    static void Hover(GameObject go, bool enter)
    {
        Component c;
        if ((c = go.GetComponent<InventSlot>()) != null) { if (enter) ((InventSlot)c).ActivateTooltip(); else ((InventSlot)c).CancelSelect(); }
        else if ((c = go.GetComponent<MapSlot>()) != null) { if (enter) ((MapSlot)c).ActivateTooltip(); else ((MapSlot)c).CancelSelect(); }
        else if ((c = go.GetComponent<SkillButton>()) != null) { if (enter) ((SkillButton)c).UpdateTooltip(); else ((SkillButton)c).CancelSelect(); }
        else if ((c = go.GetComponent<DecreeOfInsight>()) != null) { if (enter) ((DecreeOfInsight)c).ActivateTooltip(); else ((DecreeOfInsight)c).CancelSelect(); }
        else if ((c = go.GetComponent<DecreeOfObedience>()) != null) { if (enter) ((DecreeOfObedience)c).ActivateTooltip(); else ((DecreeOfObedience)c).CancelSelect(); }
        else if ((c = go.GetComponent<DecreeOfBetrayal>()) != null) { if (enter) ((DecreeOfBetrayal)c).ActivateTooltip(); else ((DecreeOfBetrayal)c).CancelSelect(); }
        else if ((c = go.GetComponent<DecreeOfChaos>()) != null) { if (enter) ((DecreeOfChaos)c).ActivateTooltip(); else ((DecreeOfChaos)c).CancelSelect(); }
        else if ((c = go.GetComponent<RecycleItem>()) != null) { if (!enter) ((RecycleItem)c).CancelSelect(); }
        else if ((c = go.GetComponent<ResetButton>()) != null) { if (!enter) ((ResetButton)c).CancelSelect(); }
        else if ((c = go.GetComponent<FullWipe>()) != null) { if (!enter) ((FullWipe)c).CancelSelect(); }
        else
            foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>().Where(m => m.gameObject == go))
                m.GetType().GetMethod(enter ? "MouseOverDescriptions" : "MouseOverCancel", Type.EmptyTypes)?.Invoke(m, null);
    }

    /// <summary>A button on the object: a click moves the pointer onto it, then calls the handler.</summary>
    static void Click(GameObject go, Action onClick)
    {
        var b = go.GetComponent<Button>() ?? go.AddComponent<Button>();
        b.onClick.AddListener(() => { Pointer(go); onClick(); });
    }

    /// <summary>A slot screen that slides in: a CanvasGroup made interactable when it arrives.</summary>
    static T SlideIn<T>(string name, Transform parent) where T : Component
    {
        var s = Ui<T>(name, parent);
        s.gameObject.AddComponent<CanvasGroup>().interactable = false;
        return s;
    }

    static InventSlot Slot(string name, Transform parent, bool equip)
    {
        var image = Ui<Image>(name, parent);
        var slot = Add<InventSlot>(image.gameObject, s => { s.equipSlot = equip; s.itemIc = Ui<Image>(name + " Icon", image.transform); s.thisItem = new BaseItem(); });
        Click(image.gameObject, slot.Clicked);
        return slot;
    }

    static GameObject Row(string name, Transform parent)
    {
        var row = Ui<SlotRef>(name + " Row", parent).gameObject;
        Slot(name, row.transform, true);
        return row;
    }

    static void Map(string name, Transform parent, CampainMission campain, MapTypes type)
    {
        var go = Ui<Image>(name, parent).gameObject;
        var slot = Add<MapSlot>(go, s =>
        {
            s.mapIc = Ui<Image>(name + " Icon", go.transform);
            s.thisMap = new BaseMap { mapName = name.Substring(4), mapDescription = "A " + type + " map.", mapType = type, campain = campain, threatLevel = (int)type - 2 };
        });
        Click(go, slot.Clicked);
    }

    /// <summary>A button (an Image) carrying the component T, its click wired to the handler T offers.</summary>
    static T On<T>(string name, Transform parent, Func<T, Action> onClick, Action<T, Image> set = null) where T : Component
    {
        var image = Ui<Image>(name, parent);
        var c = Add<T>(image.gameObject, t => set?.Invoke(t, image));
        Click(image.gameObject, onClick(c));
        return c;
    }

    static SkillButton SkillNode(int id, Transform tree)
    {
        var image = Ui<Image>("Skill " + id, tree);
        var node = Add<SkillButton>(image.gameObject, s => { s.buttonID = id; s.origin = id == 0; s.buttonImage = Sprite(); });
        Click(image.gameObject, node.Clicked);
        return node;
    }

    static GameObject Reward(string name, Transform parent)
    {
        var go = Ui<RectTransform>(name, parent, false).gameObject;
        Label(name + " Count", go.transform);
        return go;
    }

    /// <summary>A prefab: under the inactive holder it never wakes; its copies start active.</summary>
    static GameObject Prefab(string name, Action<GameObject> make)
    {
        var go = Ui<RectTransform>(name, prefabs).gameObject;
        make(go);
        return go;
    }
}
