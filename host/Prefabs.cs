/*
 * Builds at runtime the prefab registry that a mission scene's GameObjectList and the AI's
 * UnitTier read. Fill is the entry point and must run first: it creates the inactive holder that
 * every other helper parents its templates to, then fills each list of the registry. Body makes
 * the damageable object of any unit, building, bomb or boss, and Gun adds one weapon to it. Gun
 * sets the fields every weapon shares, then the fields its concrete class needs, and classOf picks
 * that class from an item type. UnitOf, TurretOf and BombOf combine Body and Gun with fixed stats,
 * and the remaining small builders each return one effect, ability or UI template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// The prefabs that the mission scenes' GameObjectList held: units, buildings, weapons, drop pods,
/// projectiles, effects, pickups, perks. Each lies under an inactive holder, as an asset that is
/// never awake itself; it keeps the active state it was saved with, so its copies start as the code
/// expects (pooled things inactive). Numbers are the plainest that let the jobs run.
/// </summary>
public static class Prefabs
{
    /// <summary>
    /// Assigned only in Fill, so it is null until Fill runs. UnitOf, MuzzleFlash, the rail hit
    /// effect and MissionTypes.Registry (through Holder) all parent to it, so none of them should
    /// run before Fill.
    /// </summary>
    static Transform holder;
    public static Transform Holder { get { return holder; } }
    /// <summary>The beacon that a dead station leaves (ProductionBase.psb).</summary>
    public static GameObject beacon;

    /// <summary>
    /// LayerMask.GetMask returns a mask with one bit set at the layer's index, and its base-2
    /// logarithm is that index. For example, a layer at index 8 gives the mask 256, and Log2(256)
    /// is 8.
    /// </summary>
    public static int Layer(string name) { return (int)Math.Log2(LayerMask.GetMask(name)); }

    /// <summary>A unit or building: the damageable body with its collider, shield and deflector.</summary>
    public static T Body<T>(string name, Transform parent, bool active, ItemTypes type, float hp, float es, float armor, float radius) where T : WorldObject
    {
        // The active flag is passed straight through. Fill's templates are built inactive under
        // the holder, while MissionTypes builds live bodies such as the Union core and the escort
        // truck active under a scene parent.
        var go = Obj(name, parent, active);
        go.layer = Layer("Damageable");
        // The collider's centre is raised half a unit so the sphere sits above the pivot.
        Add<SphereCollider>(go, c => { c.radius = radius; c.center = new Vector3(0f, 0.5f, 0f); });
        Add<AudioSource>(go);
        // Only types deriving from Unit get an agent. Every caller that later calls
        // GetComponent<NavMeshAgent>().speed (UnitOf, Registry, Union, Escort) passes a Unit type;
        // with any other T that lookup would return null.
        if (typeof(Unit).IsAssignableFrom(typeof(T)))
            Add<NavMeshAgent>(go);
        // The collider, audio source and agent are added before T, so they already exist whenever
        // T's own code looks them up.
        var w = go.AddComponent<T>();
        w.unitType = type; w.maxHitPoints = hp; w.maxEnergyShield = es; w.armorRating = armor;
        // Empty arrays are used instead of null, so code that loops over them simply finds
        // nothing. dropDMG is the one array given a length, 18 zeroed entries.
        w.baseMod = new float[0]; w.baseBool = new bool[0]; w.lowLifeDef = new Modifier[0]; w.dropDMG = new float[18];
        w.deathFX = new WorldObject.DeathVisualEffect { explosion = Explosions.Med_Explosion, shieldBreak = Explosions.Empire_ShieldBreak_0 };
        w.fancyEffects = new FancyEffects();
        // The shield and the deflector are two separate Forcefield_Mobile children, each built by
        // Field with its own mesh object.
        w.shield = Field("Shield", go.transform);
        w.deflector = Field("Deflector", go.transform);
        return w;
    }

    /// <summary>
    /// Builds a Forcefield_Mobile on a new child and gives it a further child, named after it with
    /// "Mesh", that holds a MeshRenderer and a MeshFilter. That mesh child becomes the field's
    /// shield object.
    /// </summary>
    static Forcefield_Mobile Field(string name, Transform parent)
    {
        var f = Add<Forcefield_Mobile>(Obj(name, parent));
        f.shield = Obj(name + "Mesh", f.transform);
        Add<MeshRenderer>(f.shield);
        Add<MeshFilter>(f.shield);
        return f;
    }

    /// <summary>A weapon: W is the weapon class; damage by type, range in units, recharge in seconds.</summary>
    public static W Gun<W>(string name, Transform parent, bool active, ItemTypes type, float b, float e, float r, float range, float recharge) where W : Weapons
    {
        // The cast cannot fail: the non-generic Gun adds a component of exactly typeof(W) and
        // returns it.
        return (W)Gun(typeof(W), name, parent, active, type, b, e, r, range, recharge);
    }

    /// <summary>The weapon with the inspector fields its class reads: lines, muzzles, visuals, drones; art as blanks.</summary>
    static Weapons Gun(Type cls, string name, Transform parent, bool active, ItemTypes type, float b, float e, float r, float range, float recharge)
    {
        // Builds a weapon of the runtime class cls, so classOf can choose the class from data.
        // Fields that every weapon reads are set first, and the switch below then adds only what
        // the matched class needs.
        var go = Obj(name, parent, active);
        // MachineGun and RailGun are matched by exact type, while BeamGun also covers any
        // subclass. The line renderer is added disabled and before the weapon component, so the
        // weapon finds it when it starts.
        if (cls == typeof(MachineGun) || cls == typeof(RailGun) || typeof(BeamGun).IsAssignableFrom(cls))
            Add<LineRenderer>(go, l => l.enabled = false);
        // The cast requires cls to derive from Weapons.
        var w = (Weapons)go.AddComponent(cls);
        w.weaponType = type; w.bWeaponDMG = b; w.eWeaponDMG = e; w.rWeaponDMG = r;
        w.weaponRange = range; w.weaponRechargeTime = recharge; w.weaponAimSpeed = 360f;
        // The "Barrel" child is the object the recoil moves, at 0.2 strength.
        w.recoilStats = new Weapons.RecoilManager { recoilEntity = Obj("Barrel", go.transform).transform, recoilStrength = 0.2f };
        // A default AITower; Tower replaces it with one that carries a level and an offset.
        w.structuralWeapon = new Weapons.AITower();
        w.fancyEffects = new FancyEffects();
        w.source = Add<AudioSource>(go);
        w.fire = Clip();
        // The light is added switched off.
        w.fireLight = Add<Light>(Obj("Light", go.transform), l => l.enabled = false);
        w.gunTip = Obj("GunTip", go.transform).transform;
        // The tip sits half a unit up and half a unit forward in the gun's local space, and it is
        // the object the CutBeam branch later hides.
        w.gunTip.localPosition = new Vector3(0f, 0.5f, 0.5f);
        w.p = Add<ParticleSystem>(Obj("Muzzle", go.transform));
        // The first matching case wins, so a class deriving from an earlier case's type takes that
        // earlier branch. Classes that match no case keep only the common fields set above.
        switch (w)
        {
            case Cannon c:
                c.explosion = Explosions.Med_ShotImpact;
                break;
            case DualCannon d:
                d.explosion = Explosions.Med_ShotImpact;
                // A DualCannon gets a second barrel, light and muzzle, named "Barrel2", "Light2"
                // and "Muzzle2", which mirror the first set.
                d.recoilStats2 = new Weapons.RecoilManager { recoilEntity = Obj("Barrel2", go.transform).transform, recoilStrength = 0.2f };
                d.fireLight2 = Add<Light>(Obj("Light2", go.transform), l => l.enabled = false);
                d.p2 = Add<ParticleSystem>(Obj("Muzzle2", go.transform));
                break;
            case RailGun rail:
                rail.fadeSpeed = 2f;
                // The hit effect is parented to the shared holder rather than to the gun.
                rail.hitEffect = Add<ParticleSystem>(Obj("RailHit", holder));
                // MuzzleFlash builds a new template on each call, so every RailGun and Turret gets
                // its own flash.
                rail.directedMussleFire = MuzzleFlash();
                break;
            case BeamGun beam:
                beam.hitEmit = Obj("HitEmit", go.transform).transform;
                Add<ParticleSystem>(beam.hitEmit.gameObject);
                break;
            case CutBeam cut:
                // The beam's line object is the gun tip, shown while the beam burns.
                cut.gunTip.gameObject.SetActive(false);
                // The inner and outer lines and the hit emitter are children of the gun tip, so
                // they are shown and hidden together with it.
                cut.InnerLaserLineRender = Add<LineRenderer>(Obj("Inner", cut.gunTip));
                cut.OuterLaserLineRender = Add<LineRenderer>(Obj("Outer", cut.gunTip));
                cut.hitEmit = Obj("HitEmit", cut.gunTip).transform;
                cut.LaserBeamColor = Color.white; cut.LaserYBeamMaterial = Material(); cut.ScrollSpeed = 1f;
                break;
            case FanGun fan:
                fan.fanVisual = Obj("Fan", go.transform);
                fan.fanRenderer = Add<MeshRenderer>(fan.fanVisual);
                fan.fadeSpeed = 1f;
                break;
            case DroneHub hub:
                // The drone template is built inactive under the holder rather than under the hub.
                hub.drone = Obj("MiniGunDrone", holder, false);
                Add<AudioSource>(hub.drone);
                Add<LineRenderer>(hub.drone, l => l.enabled = false);
                Add<MiniGunDrone>(hub.drone, m => m.moveSpeed = 10f);
                break;
            // This case only stops matching here. It keeps EnergyBurst out of any later case, such
            // as Turret, so it gets no muzzle flash.
            case EnergyBurst _:
                break;
            case Turret t:
                t.directedMussleFire = MuzzleFlash();
                break;
        }
        return w;
    }

    /// <summary>The muzzle flash a gun copies for itself (Weapons.directedMussleFire).</summary>
    static ParticleController MuzzleFlash()
    {
        // Each flash is a ParticleController with one particle child, "Flash", placed under the
        // holder.
        var go = Obj("MuzzleFlash", holder);
        Add<ParticleSystem>(Obj("Flash", go.transform));
        return Add<ParticleController>(go);
    }

    /// <summary>
    /// The game's weapon class of each item type, as its item name, tags and description say
    /// (BaseItem.AllocateTags). The guardians, the fortress and the bosses have no item: theirs by
    /// name and damage type, the heavy ballistic ones the two-barrelled cannon.
    /// </summary>
    static readonly Dictionary<ItemTypes, Type> classOf = new Dictionary<ItemTypes, Type>
    {
        { ItemTypes.Weapon, typeof(Cannon) }, { ItemTypes.Weapon_MachineGun, typeof(MachineGun) }, { ItemTypes.Weapon_Railgun, typeof(RailGun) },
        { ItemTypes.Weapon_TurretGun, typeof(Turret) }, { ItemTypes.Weapon_MissleGun, typeof(Misslecannon) }, { ItemTypes.Weapon_OrbGun, typeof(OrbGun) },
        { ItemTypes.Weapon_GroundBeam, typeof(GroundBeamGun) }, { ItemTypes.Weapon_CutBeamGun, typeof(CutBeam) }, { ItemTypes.Weapon_FanGun, typeof(FanGun) },
        { ItemTypes.Weapon_SpikeGun, typeof(SpikeGun) }, { ItemTypes.Weapon_BeamGun, typeof(BeamGun) }, { ItemTypes.Weapon_Drone_MiniGun, typeof(DroneHub) },
        { ItemTypes.Unit_V_BasicBallisticTank, typeof(Cannon) }, { ItemTypes.Unit_V_Tank, typeof(Turret) }, { ItemTypes.Unit_I_Infant, typeof(RailGun) },
        { ItemTypes.Unit_I_Minigun, typeof(MachineGun) }, { ItemTypes.Unit_I_EnergyGun, typeof(Turret) }, { ItemTypes.Unit_V_BasicRailTank, typeof(RailGun) },
        { ItemTypes.Unit_V_MachineGunTank, typeof(MachineGun) }, { ItemTypes.Unit_V_BeamTank, typeof(BeamGun) }, { ItemTypes.Unit_V_OrbTank, typeof(OrbGun) },
        { ItemTypes.Unit_V_GroundBeamTank, typeof(GroundBeamGun) }, { ItemTypes.Unit_V_CutBeamTank, typeof(CutBeam) }, { ItemTypes.Unit_V_MissleTank, typeof(Misslecannon) },
        { ItemTypes.Unit_V_FanTank, typeof(FanGun) }, { ItemTypes.Unit_V_SpikeTank, typeof(SpikeGun) }, { ItemTypes.Unit_V_MinigunDroneTank, typeof(DroneHub) },
        { ItemTypes.Ballistic_Guaridan, typeof(DualCannon) }, { ItemTypes.Energy_Guaridan, typeof(BeamGun) }, { ItemTypes.Rail_Guaridan, typeof(RailGun) },
        { ItemTypes.BasicFortress, typeof(DualCannon) },
        { ItemTypes.Building_CannonTurret, typeof(Cannon) }, { ItemTypes.Building_RailTurret, typeof(RailGun) }, { ItemTypes.Building_EnergyProjTurret, typeof(Turret) },
        { ItemTypes.Building_BeamTurret, typeof(BeamGun) }, { ItemTypes.Building_MissleTurret, typeof(Misslecannon) }, { ItemTypes.Building_MachineGun, typeof(MachineGun) },
        { ItemTypes.Building_CutbeamTurret, typeof(CutBeam) }, { ItemTypes.Building_FanGunTurret, typeof(FanGun) }, { ItemTypes.Energy_Ball_Turret, typeof(OrbGun) },
        { ItemTypes.Building_SpikeTurret, typeof(SpikeGun) }, { ItemTypes.Building_MinigunDroneTurret, typeof(DroneHub) },
        { ItemTypes.GiantBallisticTank, typeof(DualCannon) }, { ItemTypes.SwarmLord, typeof(DroneHub) }, { ItemTypes.SpikeLord, typeof(SpikeGun) },
    };

    /// <summary>The gun of a unit, building or boss kind: the class its item type carries.</summary>
    static Weapons GunFor(ItemTypes type, Transform parent, bool active, float b, float e, float r, float range, float recharge)
    {
        // The indexer throws KeyNotFoundException for a type missing from classOf, and the bomb
        // types are not in it. Burst, Cross and Barrage therefore call the generic Gun with an
        // explicit class instead. The object's name is the enum name plus "Gun"; for example,
        // Unit_V_Tank gives "Unit_V_TankGun".
        return Gun(classOf[type], type + "Gun", parent, active, type, b, e, r, range, recharge);
    }

    /// <summary>A unit of an ItemTypes kind, with one weapon; damage type given by b/e/r.</summary>
    static WorldObject UnitOf<T>(ItemTypes type, float hp, float es, float armor, float radius, float speed, float cost, float b, float e, float r, float range, float recharge, int lv = 0) where T : WorldObject
    {
        // Each unit template is named after its item type and built inactive under the holder. Its
        // gun is created active, so in a copy it wakes together with the body.
        var u = Body<T>(type.ToString(), holder, false, type, hp, es, armor, radius);
        u.baseMoveSpeed = speed; u.cost = cost; u.unitLv = lv; u.unitRarity = 1f;
        // The agent speed is set to the same value as baseMoveSpeed.
        u.GetComponent<NavMeshAgent>().speed = speed;
        GunFor(type, u.transform, true, b, e, r, range, recharge);
        return u;
    }

    /// <summary>
    /// Every turret shares the same body: 800 hit points, 300 shield, 20 armour, radius 1.5, cost
    /// 100, activate range 20. Only the level, the damage split, the range and the recharge differ,
    /// as given in Fill.
    /// </summary>
    static WorldObject TurretOf<T>(ItemTypes type, int lv, float b, float e, float r, float range, float recharge) where T : Building
    {
        // TurretOf adds no agent because T is constrained to Building, and it sets no move speed.
        var t = Body<T>(type.ToString(), holder, false, type, 800f, 300f, 20f, 1.5f);
        t.cost = 100f; t.unitLv = lv; t.unitRarity = 1f; t.activateRange = 20f;
        t.graphicRaycaster = Canvas(t.transform);
        GunFor(type, t.transform, true, b, e, r, range, recharge);
        return t;
    }

    /// <summary>A bomb the AI drops: a fuse, then its augmentation's burst, after which it dies.</summary>
    static WorldObject BombOf<T>(ItemTypes type, Func<Transform, UnitAugmentations> augment) where T : Bomb
    {
        // A bomb body has 300 hit points and no energy shield.
        var b = Body<T>(type.ToString(), holder, false, type, 300f, 0f, 10f, 1f);
        b.cost = 100f;
        // The countdown renderer sits on an inactive child, so a fresh copy starts with it hidden.
        b.bombCountDown = Add<MeshRenderer>(Obj("CountDown", b.transform, false));
        b.bombFrame = Add<MeshRenderer>(Obj("Frame", b.transform));
        b.countDownMat = Many(3, i => Material());
        // The augment delegate receives the bomb's own transform, so the burst weapon it builds is
        // parented under that bomb. PowerZoneBomb's delegate returns empty augmentations; the only
        // PowerZone built is the one in list.unitAugmentations.
        b.unitAugmentations = augment(b.transform);
        return b;
    }

    /// <summary>The bursts that bombs and overdriven stations fire, each an inactive weapon until StartBurst.</summary>
    static EnergyBurst Burst(Transform parent)
    {
        // The burst is built inactive, with 15 energy damage, range 20 and recharge 0.3, and stays
        // dormant until activated.
        return Gun<EnergyBurst>("EnergyBurst", parent, false, ItemTypes.Bomb_EnergyBurst, 0, 15, 0, 20, 0.3f);
    }

    static RailCross Cross(Transform parent)
    {
        // A RailCross deals 20 rail damage and has four of each: hit emitters, outer lines and
        // inner lines. These are indexed 0 to 3, and index i in each array belongs to the same
        // child number.
        var c = Gun<RailCross>("RailCross", parent, false, ItemTypes.Bomb_RailCross, 0, 0, 20, 20, 0.5f);
        c.hitEmits = Many(4, i => Add<ParticleSystem>(Obj("Hit" + i, c.transform)));
        c.outerLines = Many(4, i => Add<LineRenderer>(Obj("Outer" + i, c.transform)));
        c.innerLines = Many(4, i => Add<LineRenderer>(Obj("Inner" + i, c.transform)));
        return c;
    }

    static RocketBarrage Barrage(Transform parent)
    {
        // A barrage deals 15 ballistic damage, with range 30 and recharge 0.5, and is built
        // inactive.
        return Gun<RocketBarrage>("RocketBarrage", parent, false, ItemTypes.Bomb_RocketBarrage, 15, 0, 0, 30, 0.5f);
    }

    static PowerZone Zone()
    {
        // The zone is inactive under the holder. Its trigger collider keeps the default radius,
        // and the upper and lower frames and the particles are child objects.
        var z = Add<PowerZone>(Obj("PowerZone", holder, false));
        Add<SphereCollider>(z.gameObject, c => c.isTrigger = true);
        z.upperFrame = Add<MeshRenderer>(Obj("Upper", z.transform)); z.lowerFrame = Add<MeshRenderer>(Obj("Lower", z.transform));
        z.particles = Add<ParticleController>(Obj("Particles", z.transform));
        Add<ParticleSystem>(z.particles.gameObject);
        return z;
    }

    /// <summary>The world-space canvas of a building, raycast on the tactical map.</summary>
    public static GraphicRaycaster Canvas(Transform building)
    {
        // The raycaster starts disabled, and the tactical map enables it to raycast the building's
        // world-space canvas.
        var go = Obj("Canvas", building);
        Add<Canvas>(go);
        return Add<GraphicRaycaster>(go, g => g.enabled = false);
    }

    /// <summary>Fills the registry that every mission scene holds, and the AI's tier lists.</summary>
    public static void Fill(GameObjectList list, UnitTier tier)
    {
        // The holder is created first, inactive and at the root, because everything built after it
        // parents to it. Because it is inactive, no template under it wakes while it stays there.
        holder = Obj("Prefabs", null, false).transform;
        beacon = Beacon();
        // As a worked row, Unit_V_Tank has 500 hit points, 150 shield, 15 armour, radius 1.2,
        // speed 6, cost 300 and 15 energy damage at range 22 every 1.5 seconds. classOf maps it to
        // Turret, so Gun also gives it a muzzle flash.
        var units = new List<WorldObject>
        {
            // type, hp, shield, armor, radius, speed, cost, ballistic, energy, rail, range, recharge (the
            // damage type the item's tags name)
            UnitOf<Tank>(ItemTypes.Unit_V_BasicBallisticTank, 400, 100, 10, 1f, 6, 150, 12.5f, 0, 0, 20, 1.5f),
            UnitOf<Tank>(ItemTypes.Unit_V_Tank, 500, 150, 15, 1.2f, 6, 300, 0, 15, 0, 22, 1.5f),
            UnitOf<Infantry>(ItemTypes.Unit_I_Infant, 150, 50, 0, 0.5f, 5, 80, 0, 0, 4, 15, 0.6f),
            UnitOf<Infantry>(ItemTypes.Unit_I_Minigun, 150, 50, 0, 0.5f, 5, 80, 2.5f, 0, 0, 15, 0.3f),
            UnitOf<Infantry>(ItemTypes.Unit_I_EnergyGun, 150, 50, 0, 0.5f, 5, 80, 0, 5, 0, 15, 0.8f),
            UnitOf<Tank>(ItemTypes.Unit_V_BasicRailTank, 400, 100, 10, 1f, 6, 500, 0, 0, 20, 28, 2.5f),
            UnitOf<Tank>(ItemTypes.Unit_V_MachineGunTank, 450, 100, 10, 1f, 6, 300, 3, 0, 0, 20, 0.3f),
            UnitOf<Tank>(ItemTypes.Unit_V_BeamTank, 450, 150, 10, 1f, 6, 500, 0, 15, 0, 20, 1.5f),
            UnitOf<Tank>(ItemTypes.Unit_V_OrbTank, 500, 150, 10, 1.2f, 5, 800, 0, 20, 0, 18, 2f),
            UnitOf<Tank>(ItemTypes.Unit_V_GroundBeamTank, 500, 150, 10, 1.2f, 5, 600, 0, 17.5f, 0, 22, 2f),
            UnitOf<Tank>(ItemTypes.Unit_V_CutBeamTank, 500, 150, 10, 1.2f, 5, 600, 0, 0, 22.5f, 16, 2f),
            UnitOf<Tank>(ItemTypes.Unit_V_MissleTank, 500, 150, 10, 1.2f, 5, 800, 17.5f, 0, 0, 30, 2f),
            UnitOf<Tank>(ItemTypes.Unit_V_FanTank, 500, 150, 10, 1.2f, 5, 600, 0, 0, 15, 16, 1.5f),
            UnitOf<Tank>(ItemTypes.Unit_V_SpikeTank, 600, 200, 15, 1.2f, 5, 1500, 0, 20, 0, 20, 1.5f),
            UnitOf<DroneTank>(ItemTypes.Unit_V_MinigunDroneTank, 600, 200, 15, 1.2f, 5, 1000, 5, 0, 0, 20, 0.5f),
            UnitOf<Tank>(ItemTypes.Ballistic_Guaridan, 2000, 500, 30, 2f, 5, 1500, 30, 0, 0, 25, 1.5f),
            UnitOf<Tank>(ItemTypes.Energy_Guaridan, 2000, 500, 30, 2f, 5, 1500, 0, 30, 0, 25, 1.5f),
            UnitOf<Tank>(ItemTypes.Rail_Guaridan, 2000, 500, 30, 2f, 5, 1500, 0, 0, 40, 30, 2.5f),
            UnitOf<Tank>(ItemTypes.BasicFortress, 5000, 2000, 40, 3f, 3, 3000, 40, 0, 0, 30, 1.5f),
            TurretOf<Building>(ItemTypes.Building_CannonTurret, 0, 15, 0, 0, 30, 1.5f),
            TurretOf<Building>(ItemTypes.Building_RailTurret, 4, 0, 0, 25, 40, 2.5f),
            TurretOf<Building>(ItemTypes.Building_EnergyProjTurret, 5, 0, 12.5f, 0, 30, 1.2f),
            TurretOf<BeamTurret>(ItemTypes.Building_BeamTurret, 3, 0, 17.5f, 0, 30, 1.5f),
            TurretOf<Building>(ItemTypes.Building_MissleTurret, 8, 20, 0, 0, 35, 2f),
            TurretOf<Building>(ItemTypes.Building_MachineGun, 11, 5, 0, 0, 30, 0.3f),
            TurretOf<Building>(ItemTypes.Building_CutbeamTurret, 13, 0, 0, 22.5f, 25, 2f),
            TurretOf<Building>(ItemTypes.Building_FanGunTurret, 16, 0, 0, 17.5f, 25, 1.5f),
            TurretOf<EnergyBallTurret>(ItemTypes.Energy_Ball_Turret, 18, 0, 25, 0, 30, 2f),
            TurretOf<Building>(ItemTypes.Building_SpikeTurret, 20, 0, 22.5f, 0, 30, 1.5f),
            TurretOf<Building>(ItemTypes.Building_MinigunDroneTurret, 20, 6, 0, 0, 30, 0.5f),
            BombOf<EnergyBurstBomb>(ItemTypes.Bomb_EnergyBurst, t => new UnitAugmentations { energyBurst = Burst(t) }),
            BombOf<RailCrossBomb>(ItemTypes.Bomb_RailCross, t => new UnitAugmentations { railCross = Cross(t) }),
            BombOf<RocketBarrageBomb>(ItemTypes.Bomb_RocketBarrage, t => new UnitAugmentations { rocketBarrage = Barrage(t) }),
            BombOf<PowerZoneBomb>(ItemTypes.Bomb_PowerZone, t => new UnitAugmentations()),
        };
        // This overwrites list.units. MissionTypes.Registry later appends the obelisk spawn and
        // the supply truck to this array, so Fill must run before Registry, or those two would be
        // lost.
        list.units = units.ToArray();
        list.buildings = new[] { Station() };
        // Each boss has 10000 hit points, 3000 shield, 40 armour, radius 3, speed 4 and cost 2000.
        // The list stores the GameObjects, not the Boss components.
        list.bosses = new[] { ItemTypes.GiantBallisticTank, ItemTypes.SwarmLord, ItemTypes.SpikeLord }.Select(t =>
        {
            var boss = Body<Boss>(t.ToString(), holder, false, t, 10000, 3000, 40, 3f);
            boss.baseMoveSpeed = 4f; boss.cost = 2000f;
            // The 100 damage is split by type: SpikeLord gets 0 ballistic and 100 energy, while
            // the other two get 100 ballistic and 0 energy. Their gun classes come from classOf:
            // DualCannon, DroneHub and SpikeGun.
            float energy = t == ItemTypes.SpikeLord ? 100 : 0;
            GunFor(t, boss.transform, true, 100 - energy, energy, 0, 30, 2f);
            return boss.gameObject;
        }).ToArray();

        // The commander's weapons, each of its item type's class.
        list.coreWeapons = new[]
        {
            Core(ItemTypes.Weapon_MachineGun, 20, 0, 0, 30, 0.2f), Core(ItemTypes.Weapon, 40, 0, 0, 30, 1f), Core(ItemTypes.Weapon_Railgun, 0, 0, 80, 40, 2f),
            Core(ItemTypes.Weapon_TurretGun, 0, 30, 0, 30, 1f), Core(ItemTypes.Weapon_MissleGun, 50, 0, 0, 35, 1.5f), Core(ItemTypes.Weapon_OrbGun, 0, 50, 0, 25, 1.5f),
            Core(ItemTypes.Weapon_GroundBeam, 0, 45, 0, 30, 1.5f), Core(ItemTypes.Weapon_CutBeamGun, 0, 0, 60, 20, 1.5f), Core(ItemTypes.Weapon_FanGun, 0, 0, 40, 20, 1.2f),
            Core(ItemTypes.Weapon_SpikeGun, 0, 50, 0, 30, 1.2f), Core(ItemTypes.Weapon_BeamGun, 0, 20, 0, 25, 0.5f), Core(ItemTypes.Weapon_Drone_MiniGun, 10, 0, 0, 30, 0.3f),
        };
        // The stations' tower weapons, by the danger level from which a station may carry them.
        list.towerWeapons = new List<Weapons>
        {
            Tower(ItemTypes.Building_CannonTurret, 0, 30, 0, 0),
            Tower(ItemTypes.Building_EnergyProjTurret, 0, 0, 25, 0),
            Tower(ItemTypes.Building_RailTurret, 4, 0, 0, 50),
        };

        // The three pods are Empire, Federation and Union, in that order. Each pod's landing
        // particles sit on a separate object under the holder, not under the pod.
        list.dropPods = new[] { Pod("EmpirePod"), Pod("FederationPod"), Pod("UnionPod") };
        list.dropFX = DropMarker();
        list.projectiles = new[]
        {
            Shot<EnergyProjectile>(Projectiles.basic_projectile), Shot<HomeMissle>(Projectiles.homing_missle),
            Shot<GroundBeam>(Projectiles.Ground_Beam), Shot<SustainedOrb>(Projectiles.Sustained_Orb), Shot<SpikeProjectile>(Projectiles.Spike_Projectile)
        };
        list.willGrow = true;
        // Enum.GetValues returns the values in ascending order of their numbers. One inactive
        // SmallExplosion is built per value, END excluded, and each is tagged with its fxType.
        list.fxList = Enum.GetValues(typeof(Explosions)).Cast<Explosions>().Where(x => x != Explosions.END)
            .Select(x => Add<SmallExplosion>(Obj(x.ToString(), holder, false), s => s.fxType = x)).ToArray();
        list.line = Add<TargetingIndicator>(Obj("TargetLine", holder), t => t.line = Add<LineRenderer>(t.gameObject, l => l.enabled = false));
        list.debrieModel = new[] { Obj("Debris", holder, false) };
        // The debris template gets a Rigidbody so its copies are moved by physics.
        Add<Rigidbody>(list.debrieModel[0]);
        list.floatingText = Obj("FloatingText", holder, false);
        Add<FloatingText>(list.floatingText, f => { f.text = Add<TextMesh>(list.floatingText); f.baseColor = Color.white; });
        list.shieldFX = Obj("ShieldFX", holder);
        Add<MeshRenderer>(list.shieldFX);
        list.pickUp = PickUp();
        // UnionCore.OrbialStrike instantiates abilities[0] and starts its beam: an active orbital strike.
        list.abilities = new[] { Orbital(), Obj("RechargeFX", holder, false) };
        // Orbital builds its object inactive, so abilities[0] is switched on here for UnionCore to
        // instantiate. The abEffects entry below comes from a second Orbital call, a separate
        // object that stays inactive.
        list.abilities[0].SetActive(true);
        list.abEffects = new[]
        {
            new AbilityEffects { abilityName = ItemTypes.Oribital_Strike, abilityEffect = Orbital() },
            new AbilityEffects { abilityName = ItemTypes.Ability_Teleport, abilityEffect = Teleporter() },
            new AbilityEffects { abilityName = ItemTypes.Ability_GiantLaser, abilityEffect = Laser() },
            new AbilityEffects { abilityName = ItemTypes.Crush_Atk, abilityEffect = Crush() },
        };
        list.drones = new GameObject[0];
        // Station perks before Ballistic_Defense; the defence perks (turret drops, overdrives) after.
        list.allBuildingPerks = Enumerable.Range(0, (int)BPerks.Ballistic_Defense).Select(p => Perk((BPerks)p)).ToList();
        list.buildingDefensePerks = Enumerable.Range((int)BPerks.Ballistic_Defense, BPerks.END - BPerks.Ballistic_Defense).Select(p => Perk((BPerks)p)).ToList();
        var augments = Obj("Augmentations", holder).transform;
        // The burst, cross and barrage built here share one "Augmentations" child of the holder.
        // The power zone sits directly under the holder.
        list.unitAugmentations = new UnitAugmentations { energyBurst = Burst(augments), railCross = Cross(augments), rocketBarrage = Barrage(augments), powerZone = Zone() };
        list.fancyEffects = new FancyEffects
        {
            glowRim = GlowRim(), statusUp = StatusUp("StatusUp"), fedStatusUp = StatusUp("FedStatusUp"), pinText = Pin(),
            gridTrailsGreen = Trail("GreenTrail"), gridTrailsRed = Trail("RedTrail"), gridTrailsBlue = Trail("BlueTrail")
        };
        list.specialProps = new SpecialProps();
        // The shared audio source is added to the list's own object, not to a template.
        list.audioP = Add<AudioSource>(list.gameObject);
        list.pickUpSound = Clip();
        list.alarmSound = Clip();
        list.emergencyRecallFX = Add<ParticleSystem>(Obj("EmergencyRecallFX", list.transform));

        // The tiers hold item types, not prefabs. Every type named in them is among the units
        // built above.
        tier.t1 = new[] { ItemTypes.Unit_V_BasicBallisticTank, ItemTypes.Unit_I_Infant, ItemTypes.Unit_I_Minigun };
        tier.t2 = new[] { ItemTypes.Unit_V_Tank, ItemTypes.Unit_V_MachineGunTank };
        tier.t3 = new[] { ItemTypes.Unit_V_BasicRailTank, ItemTypes.Unit_V_BeamTank };
        tier.t4 = new[] { ItemTypes.Unit_V_MissleTank, ItemTypes.Unit_V_OrbTank };
        tier.t5 = new[] { ItemTypes.Unit_V_SpikeTank, ItemTypes.Ballistic_Guaridan };
        // This catches every TurretOf result, because its T is constrained to Building.
        tier.turrets = units.Where(u => u is Building).ToList();
    }

    /// <summary>
    /// A commander weapon is a bare gun, inactive under the holder and named with the item type
    /// alone, without the "Gun" suffix that GunFor adds.
    /// </summary>
    static GameObject Core(ItemTypes type, float b, float e, float r, float range, float recharge)
    {
        return Gun(classOf[type], type.ToString(), holder, false, type, b, e, r, range, recharge).gameObject;
    }

    static Weapons Tower(ItemTypes type, int level, float b, float e, float r)
    {
        // Every tower gun has range 30 and recharge 1.5, and only the damage split varies. The
        // AITower that Gun set is then replaced by one carrying the station level, a rarity of 20
        // and an offset of one unit up.
        var w = Gun(classOf[type], type + "Tower", holder, false, type, b, e, r, 30, 1.5f);
        w.structuralWeapon = new Weapons.AITower { positionOffset = Vector3.up, towerLevel = level, rarity = 20 };
        return w;
    }

    static BuildingPerks Perk(BPerks p)
    {
        // The description is the enum name with underscores replaced by spaces; for example,
        // Ballistic_Defense becomes "Ballistic Defense". Every perk gets rarity 20 and danger
        // level 0.
        return new BuildingPerks { bPerks = p, rarity = 20, dangerLevel = 0, bperkIcon = Sprite(), description = p.ToString().Replace('_', ' '), color = Color.white };
    }

    /// <summary>The command relay that a player builds at a beacon.</summary>
    static WorldObject Station()
    {
        // The relay has 2000 hit points, 800 shield and 20 armour, costs 0, and uses a disabled
        // canvas raycaster like the turrets.
        var s = Body<PlayerStation>("Player_Basic_Station", holder, false, ItemTypes.Player_Basic_Station, 2000, 800, 20, 2f);
        s.activateRange = 30f; s.dPModifier = 2; s.cost = 0f;
        s.graphicRaycaster = Canvas(s.transform);
        s.atkInterval = 20f;
        return s;
    }

    static GameObject Pod(string name)
    {
        var go = Obj(name, holder, false);
        var landing = Obj(name + "Landing", holder);
        Add<ParticleSystem>(landing);
        // The pod falls at speed 200 and returns at 100. Its landing effect is read back with
        // GetComponent from the separate landing object.
        Add<Droppod>(go, d =>
        {
            d.speed = 200; d.returnSpeed = 100;
            d.sparkles = Add<ParticleSystem>(Obj("Sparkles", go.transform));
            d.droppingSound = Add<AudioSource>(Obj("DropSound", go.transform));
            d.landing = landing.GetComponent<ParticleSystem>();
            d.landingSound = Add<AudioSource>(Obj("LandSound", go.transform));
        });
        return go;
    }

    static GameObject DropMarker()
    {
        var go = Obj("DropMarker", holder, false);
        Add<DropCountDown>(go, d =>
        {
            d.timer = Add<TextMesh>(Obj("Timer", go.transform));
            d.frame = Add<MeshRenderer>(Obj("Frame", go.transform));
            d.fancyFrameTop = Add<MeshRenderer>(Obj("FrameTop", go.transform));
            d.fancyFrameBottom = Add<MeshRenderer>(Obj("FrameBottom", go.transform));
            // Each faction gets four materials for the marker.
            d.empire = Many(4, i => Material()); d.fed = Many(4, i => Material()); d.union = Many(4, i => Material());
        });
        return go;
    }

    static GameObject Shot<P>(Projectiles kind) where P : Projectile
    {
        var go = Obj(kind.ToString(), holder, false);
        Add<SphereCollider>(go, c => { c.radius = 0.1f; c.isTrigger = true; });
        Add<AudioSource>(go);
        Add<TrailRenderer>(Obj("Trail", go.transform));
        // These defaults apply to every projectile, and the switch below overrides some of them
        // per class.
        Add<P>(go, p => { p.projType = kind; p.velocity = 30f; p.size = 0.5f; p.impactFX = Explosions.Small_ShotImpact; });
        switch (go.GetComponent<P>())
        {
            case HomeMissle missile:
                missile.tiltAngle = 30;
                break;
            case GroundBeam beam:
                // A beam sweeps across the aim point, hurting what it passes each pulse.
                Add<LineRenderer>(go);
                // The beam reuses the AudioSource added to the same object above rather than
                // adding a second one.
                beam.source = go.GetComponent<AudioSource>();
                beam.volLowRange = 0.5f; beam.volHighRange = 1f; beam.lowPitchRange = 0.75f; beam.highPitchRange = 1.5f;
                // A ground beam is slower and larger than the default shot, at velocity 10 and
                // size 1, and deals damage every 0.5 seconds.
                beam.velocity = 10f; beam.size = 1f; beam.dMGIntervals = 0.5f;
                break;
            case SustainedOrb orb:
                // A sustained orb also slows to velocity 10 and pulses every 0.5 seconds, but
                // keeps the default size of 0.5.
                orb.velocity = 10f; orb.dMGIntervals = 0.5f;
                break;
        }
        return go;
    }

    static GameObject PickUp()
    {
        var go = Obj("PickUp", holder, false);
        Add<SphereCollider>(go, c => { c.radius = 2f; c.isTrigger = true; });
        Add<PickUps>(go, p =>
        {
            p.rend = Add<MeshRenderer>(go);
            // The four icons are paired by index with the four colours below: cyan, red, green and
            // yellow.
            p.icons = Many(4, i => new Texture2D());
            p.iconColors = new[] { Color.cyan, Color.red, Color.green, Color.yellow };
        });
        return go;
    }

    /// <summary>The beacon that a station leaves behind, where a command relay may be built.</summary>
    static GameObject Beacon()
    {
        // Fill stores this as the static beacon before building any unit. The beacon's trigger has
        // a radius of 3.
        var go = Obj("PlayerBeacon", holder);
        Add<SphereCollider>(go, c => { c.radius = 3f; c.isTrigger = true; });
        Add<PlayerBeacon>(go);
        return go;
    }

    static GameObject Orbital()
    {
        var go = Obj("OrbitalStrike", holder, false);
        Add<ParticleSystem>(go);
        Add<AudioSource>(go);
        Add<LineRenderer>(Obj("Beam", go.transform));
        Add<OrbitalStrike>(go, o =>
        {
            o.charging = Clip(); o.exploding = Clip();
            o.p1 = Add<Light>(Obj("P1", go.transform)); o.p2 = Add<Light>(Obj("P2", go.transform));
            // Both rings start on inactive children.
            o.outerRing = Obj("OuterRing", go.transform, false).transform; o.innerRing = Obj("InnerRing", go.transform, false).transform;
        });
        return go;
    }

    static GameObject Teleporter()
    {
        var go = Obj("Teleport", holder, false);
        Add<AudioSource>(go);
        // The teleport icon is a UI Image built under the effect itself.
        Add<Teleport>(go, t => { t.icon = Ui<Image>("TeleportIcon", go.transform); t.particle = Add<ParticleSystem>(Obj("Particle", go.transform)); });
        return go;
    }

    static GameObject Laser()
    {
        var go = Obj("GiantLaser", holder, false);
        Add<AudioSource>(go);
        Add<GiantLaser>(go, l =>
        {
            // The laser's impact effect repeats every 0.25 seconds. Its end point starts on an
            // inactive child, while its start point does not.
            l.interval = 0.25f; l.impactFX = Explosions.Med_Line_Explosion;
            l.inner = Add<LineRenderer>(Obj("Inner", go.transform)); l.outer = Add<LineRenderer>(Obj("Outer", go.transform));
            l.endPointFX = Obj("End", go.transform, false).transform; l.startPointFX = Obj("Start", go.transform).transform;
            l.warmupSound = Clip(); l.laserSound = Clip();
        });
        return go;
    }

    static GameObject Crush()
    {
        var go = Obj("CrushAttack", holder, false);
        Add<AudioSource>(go);
        // The three orbs are plain child transforms.
        Add<CrushAttack>(go, c => { c.orb1 = Obj("Orb1", go.transform).transform; c.orb2 = Obj("Orb2", go.transform).transform; c.orb3 = Obj("Orb3", go.transform).transform; });
        return go;
    }

    static GlowRimAnimations GlowRim()
    {
        var go = Obj("GlowRim", holder, false);
        // The rim has top and bottom renderers on two children.
        return Add<GlowRimAnimations>(go, g => { g.rimTop = Add<MeshRenderer>(Obj("Top", go.transform)); g.rimBot = Add<MeshRenderer>(Obj("Bottom", go.transform)); });
    }

    static StatusUpFX StatusUp(string name)
    {
        // Called twice, for the Empire and the Federation variant, and each call builds its own
        // inactive template.
        var go = Obj(name, holder, false);
        return Add<StatusUpFX>(go, s =>
        {
            s.particle00 = Add<ParticleSystem>(Obj("P0", go.transform)); s.particle01 = Add<ParticleSystem>(Obj("P1", go.transform));
            s.textmesh = Add<TextMesh>(Obj("Text", go.transform));
        });
    }

    static PinText Pin()
    {
        var go = Obj("PinText", holder, false);
        // The pin line is on the same object as the PinText, and the text is on a child.
        return Add<PinText>(go, p => { p.text = Add<TextMesh>(Obj("Text", go.transform)); p.pin = Add<LineRenderer>(go); });
    }

    static GridTrails Trail(string name)
    {
        // Each trail colour is its own inactive GridTrails object under the holder.
        return Add<GridTrails>(Obj(name, holder, false));
    }
}
