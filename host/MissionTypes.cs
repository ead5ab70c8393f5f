using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// What each mission scene adds to the common part (MissionScene). Every scene holds the campaign
/// lines, the allied Union and the objects that a map's unique perks call on (collect zones, the
/// escort, the obelisk, the capture point): each of those removes itself in Awake where neither its
/// campaign mission nor a perk asks for it, so a pool map of any type can carry any perk. Then the
/// triggers of the scene's own mission type.
/// </summary>
public static class MissionTypes
{
    public static void Build(MapTypes map, GameObjectList list, Transform canvas, Human human, AI ai)
    {
        var stations = ai.GetComponentsInChildren<ProductionBase>();
        var obeliskSpawn = Registry(list);
        Campaign(map);
        Union();
        Zones();
        Escort(human.GetComponentInChildren<Units>().transform);
        ObeliskSite(obeliskSpawn);
        // The station whose beacon becomes the relay to hold (Sand_CAH_Mission or the perk).
        stations[0].captureHoldTarget = true;
        Add<CaptureAndHold>(Obj("CaptureAndHold")).transform.position = stations[0].transform.position;

        switch (map)
        {
            case MapTypes.G_Intro:
                Tutorial(canvas, human, ai, stations);
                break;
            case MapTypes.S_Scout:
                Add<SpaceLevelTrigger>(Volume("SpaceLevelTrigger", new Vector3(0f, 0f, 25f), 6f), t => t.targetLoc = stations[1]);
                // When the Union's first target falls, the Union strikes again with the campaign's line.
                Add<ScriptedTrigger1>(Obj("ScriptedTrigger1", stations[1].transform), t => t.delay = 3f);
                break;
            case MapTypes.G_CAH:
                Add<SandCAHTrigger>(StartVolume("SandCAHTrigger"));
                break;
            case MapTypes.S_War:
                Add<SpaceAssaultTrigger>(StartVolume("SpaceAssaultTrigger"));
                break;
            case MapTypes.G_Obelisk:
                Add<SandObeliskTrigger>(StartVolume("SandObeliskTrigger"));
                break;
            case MapTypes.G_survival:
                Add<SurvivalTrigger>(StartVolume("SurvivalTrigger"));
                break;
            case MapTypes.S_SuperUnit:
                Add<SuperUnitTrigger>(StartVolume("SuperUnitTrigger"));
                break;
            default:
                // Escort, supply trucks, headquarters, boss, trap: leaving the start releases the Union.
                Add<IntroTrigger>(StartVolume("IntroTrigger"));
                break;
        }
    }

    /// <summary>The prefabs only these objects call on: the obelisk's spawn, the supply truck, the capture marker.</summary>
    static GameObject Registry(GameObjectList list)
    {
        var spawn = Prefabs.Body<ObliskSpawn>("Unit_V_ObeliskSpawn", Prefabs.Holder, false, ItemTypes.Unit_V_ObeliskSpawn, 600, 200, 10, 1.2f);
        spawn.baseMoveSpeed = 5f; spawn.cost = 100f;
        spawn.GetComponent<NavMeshAgent>().speed = 5f;
        Prefabs.Gun<ObeliskGun>("ObeliskSpawnGun", spawn.transform, true, ItemTypes.Unit_V_ObeliskSpawn, 0, 25, 0, 20, 1.5f);
        var truck = Prefabs.Body<SupplyTruck>("AI_SupplyTruck", Prefabs.Holder, false, ItemTypes.AI_SupplyTruck, 600, 200, 10, 1.5f);
        truck.baseMoveSpeed = 5f; truck.cost = 100f;
        truck.GetComponent<NavMeshAgent>().speed = 5f;
        list.units = list.units.Concat(new WorldObject[] { spawn, truck }).ToArray();
        list.bigMarker = Obj("BigMarker", Prefabs.Holder);
        return spawn.gameObject;
    }

    static Dialogues[] Lines(string name)
    {
        return new[] { new Dialogues { dialogue = "[" + name + "]", timer = 3f, colorPreset = ColorPresets.Empire_Green, iconSlot = DialogueIconSlots.Left, icon = Sprite() } };
    }

    static void Campaign(MapTypes map)
    {
        Add<CampainDialogue>(Obj("CampainDialogue"), c =>
        {
            c.Intro = Lines("Intro"); c.Med = Lines("Med"); c.Med2 = Lines("Med2");
            c.Complete = Lines("Complete"); c.Fail = Lines("Fail"); c.step = Lines("step");
            c.string1 = map == MapTypes.G_Intro ? "[string1]" : null;
        });
    }

    /// <summary>The allied Union: its player (OtherPlay) and its core, beside the forward base.</summary>
    static void Union()
    {
        var go = Obj("OtherPlay");
        Add<OtherPlay>(go, p => { p.sides = 0; p.faction = Factions.Union; p.teamColor = new Color(0.3f, 0.5f, 1f); p.username = "Union"; p.strikeForce = 5; });
        var units = Add<Units>(Obj("Units", go.transform)).transform;
        Add<Buildings>(Obj("Buildings", go.transform));
        var core = Prefabs.Body<UnionCore>("UnionCore", units, true, ItemTypes.Union_Commander, 4000, 2000, 30, 2f);
        core.transform.position = new Vector3(15f, 0f, -5f);
        core.baseMoveSpeed = 6f;
        core.GetComponent<NavMeshAgent>().speed = 6f;
        Prefabs.Gun<Cannon>("UnionCoreGun", core.transform, true, ItemTypes.Union_Commander, 60, 0, 0, 30, 1.5f);
    }

    /// <summary>A trigger volume: a sphere the commander enters or leaves.</summary>
    static GameObject Volume(string name, Vector3 position, float radius, Transform parent = null)
    {
        var go = Obj(name, parent);
        go.transform.position = position;
        Add<SphereCollider>(go, c => { c.radius = radius; c.isTrigger = true; });
        return go;
    }

    /// <summary>The volume around the start that a mission's trigger fires on when the commander leaves it.</summary>
    static GameObject StartVolume(string name)
    {
        return Volume(name, MissionScene.ForwardBasePosition, 25f);
    }

    static void Zones()
    {
        var points = new[] { new Vector3(40f, 0f, -30f), new Vector3(-40f, 0f, -30f), new Vector3(45f, 0f, 30f), new Vector3(-45f, 0f, 30f) };
        for (int i = 0; i < points.Length; i++)
            Add<CollectZone>(Volume("CollectZone" + i, points[i], 5f));
    }

    /// <summary>The escort: the route (Waypoints with its WayPoints) and the truck, on the player's side.</summary>
    static void Escort(Transform humanUnits)
    {
        var route = Obj("Waypoints");
        var points = new[] { new Vector3(15f, 0f, 20f), new Vector3(25f, 0f, 40f), new Vector3(15f, 0f, 60f) };
        for (int i = 0; i < points.Length; i++)
        {
            int order = i;
            var p = Obj("WayPoint" + i, route.transform);
            p.transform.position = points[i];
            Add<WayPoint>(p, w => w.waypointOrder = order);
        }
        Add<Waypoints>(route);
        var truck = Prefabs.Body<EscortTruck>("EscortTruck", humanUnits, true, ItemTypes.Escort_Truck, 8000, 2000, 30, 1.5f);
        truck.transform.position = new Vector3(8f, 0f, -5f);
        truck.baseMoveSpeed = 5f;
        truck.GetComponent<NavMeshAgent>().speed = 5f;
        truck.atkMe = true; truck.atkInterval = 30f;
        truck.lineRenderer = Add<LineRenderer>(truck.gameObject);
    }

    /// <summary>The obelisk, its faction (the third side its spawns fight for) and its symbol.</summary>
    static void ObeliskSite(GameObject spawn)
    {
        var faction = Obj("ObelishFaction");
        Add<ObelishFaction>(faction, f => { f.sides = 2; f.faction = Factions.Federation; f.teamColor = new Color(0.7f, 0.2f, 1f); f.username = "Obelisk"; });
        var go = Obj("Obelisk");
        go.transform.position = new Vector3(-40f, 0f, 40f);
        Add<Obelisk>(go, o =>
        {
            o.killThreshold = 4;
            o.obliskMat = Material();
            o.spark = Obj("ObeliskSpark", Prefabs.Holder);
            o.obliskSpawn = spawn;
        });
        Add<ObeliskSymbol>(Obj("ObeliskSymbol", go.transform));
    }

    /// <summary>A hint overlay of the tutorial: a picture whose CanvasGroup the triggers fade.</summary>
    static CanvasGroup Hint(string name, Transform canvas, bool active)
    {
        var g = Ui<CanvasGroup>(name, canvas, active);
        g.alpha = active ? 0f : 1f;
        Ui<Image>(name + " Image", g.transform);
        return g;
    }

    static Transform Spot(string name, Vector3 position)
    {
        var s = Obj(name);
        s.transform.position = position;
        return s.transform;
    }

    /// <summary>The intro's tutorial along the way north of the forward base, the ambushes, and the walls at the edge.</summary>
    static void Tutorial(Transform canvas, Human human, AI ai, ProductionBase[] stations)
    {
        // Each trigger fades its hint out and the next one in, so one CanvasGroup is passed along.
        var hints = new[] { Hint("HintMove", canvas, false), Hint("HintShoot", canvas, true), Hint("HintAbility", canvas, true), Hint("HintDeploy", canvas, true), Hint("HintMap", canvas, true) };
        var abilityCircle = Ui<StartUpHelp>("AbilityHelp", Prefabs.Holder);
        Ui<Image>("AbilityHelp Image", abilityCircle.transform);
        var deployCircle = Ui<StartUpHelp>("DeployHelp", Prefabs.Holder);
        deployCircle.deploy = true;
        Ui<Image>("DeployHelp Image", deployCircle.transform);

        Add<TutorialMessageTrigger>(Volume("TutorialMessageTrigger", new Vector3(0f, 0f, 10f), 4f), t =>
        {
            t.canvaGroup = hints[0]; t.canvaGroup1 = hints[1];
            t.landingSpot = Spot("LandingSpot0", new Vector3(0f, 0f, 35f));
        });
        Add<TutorialTrigger2>(Volume("TutorialTrigger2", new Vector3(0f, 0f, 22f), 4f), t =>
        {
            t.canvaGroup = hints[1]; t.canvaGroup1 = hints[2]; t.abilityCircle = abilityCircle.gameObject;
            t.landingSpot = Spot("LandingSpot1", new Vector3(-8f, 0f, 42f));
            t.landingSpot2 = Spot("LandingSpot2", new Vector3(8f, 0f, 42f));
            t.landingSpot3 = Spot("LandingSpot3", new Vector3(0f, 0f, 48f));
        });
        Add<TutorialTrigger3>(Volume("TutorialTrigger3", new Vector3(0f, 0f, 34f), 4f), t =>
        {
            t.canvaGroup = hints[2]; t.canvaGroup1 = hints[3]; t.deployCircle = deployCircle.gameObject;
            t.landingSpot = Spot("LandingSpot4", new Vector3(-10f, 0f, 55f));
            t.landingSpot2 = Spot("LandingSpot5", new Vector3(10f, 0f, 55f));
            t.landingSpot3 = Spot("LandingSpot6", new Vector3(0f, 0f, 60f));
        });
        Add<TutorialTrigger4>(Volume("TutorialTrigger4", new Vector3(0f, 0f, 46f), 4f), t => { t.canvaGroup = hints[3]; t.canvaGroup1 = hints[4]; });

        Add<IntroTrigger1>(Volume("IntroTrigger1", new Vector3(15f, 0f, 55f), 4f), t => { t.ai = ai.gameObject; t.player = human.gameObject; });
        Add<IntroTrigger1>(Volume("IntroTrigger1b", new Vector3(30f, 0f, 62f), 4f), t => { t.ai = ai.gameObject; t.player = human.gameObject; t.second = true; });
        Add<IntroTrigger2>(Volume("IntroTrigger2", new Vector3(0f, 0f, 60f), 5f));
        Add<IntroTrigger3>(Volume("IntroTrigger3", new Vector3(-25f, 0f, 65f), 5f), t =>
        {
            t.spawnPoints = Many(3, i => Spot("SpawnPoint" + i, new Vector3(-35f - 5f * i, 0f, 72f + 3f * i)).gameObject);
            t.targetLoc = stations[1].transform;
        });
        // The station whose fall brings the Union in with its strike (ProductionBase.scriptTrigger).
        stations[0].scriptTrigger = true;
        stations[0].delay = 3f;

        var edges = new[] { new Vector3(-200f, 0f, 75f), new Vector3(200f, 0f, 75f), new Vector3(0f, 0f, -100f), new Vector3(0f, 0f, 250f) };
        for (int i = 0; i < edges.Length; i++)
        {
            var wall = Obj("InvisibleWall" + i);
            wall.transform.position = edges[i];
            var size = i < 2 ? new Vector3(4f, 10f, 350f) : new Vector3(400f, 10f, 4f);
            Add<BoxCollider>(wall, b => { b.size = size; b.isTrigger = true; });
            Add<InvisibleWall>(wall);
        }
    }
}
