/*
 * Builds the title scene's objects in one pass through the helpers imported from Build. It makes
 * an InputManager object first, then a GameController tagged GameController that carries
 * SPDatabase, GameManager and a switched-off HUDFPS, and finally a Canvas holding the menu, the
 * loading overlay and the cursor. SPDatabase receives a new sprite, texture or material for each
 * slot, and its arrays take their lengths from the enums they are indexed by. AnimationSequences
 * on the menu and StartScreenRef on the canvas only hold references to child objects made here, so
 * everything they point at exists before Build returns.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Scene 0 as the title scene held it: the kept GameController (SPDatabase, GameManager, HUDFPS), the
/// InputManager object, the title sequence, the loading overlay (inactive until a load starts) and
/// the cursor.
/// </summary>
public static class TitleScene
{
    public static void Build()
    {
        // Made first because the SPDatabase setup below stores this object in db.inputManager.
        var input = Obj("InputManager");
        Add<TeamUtility.IO.InputManager>(input);

        var controller = Obj("GameController");
        controller.tag = "GameController";
        Add<SPDatabase>(controller, db =>
        {
            db.confirmImage = Sprite(); db.recycleImage = Sprite(); db.insight = Sprite(); db.betray = Sprite();
            db.obedience = Sprite(); db.chaos = Sprite(); db.star = Sprite(); db.nothing = Sprite();
            db.abilityTarget = new Texture2D(); db.deployTarget = new Texture2D(); db.weaponCooldown = new Texture2D();
            // The count handed to Many is the number of PickUpTypes members, so the icon array
            // follows the enum as members are added; the arrays below are sized the same way from
            // their own enums.
            db.icons = Many(Enum.GetValues(typeof(PickUpTypes)).Length, i => Sprite());
            // Unlike the arrays, iconList carries the ItemTypes value with each sprite, so its
            // entries do not depend on their positions.
            db.iconList = Enum.GetValues(typeof(ItemTypes)).Cast<ItemTypes>().Select(t => new IconStore { type = t, icon = Sprite() }).ToList();
            db.buffIcon = Many(Enum.GetValues(typeof(BuffIcon)).Length, i => Sprite());
            db.badgeSprites = Many(Enum.GetValues(typeof(Badge)).Length, i => Sprite());
            // Each Badge member goes through BadgeOf, giving one BadgeInfo per badge in enum
            // order.
            db.badgeInfo = Enum.GetValues(typeof(Badge)).Cast<Badge>().Select(BadgeOf).ToArray();
            db.factionSpriteGray = Many(Enum.GetValues(typeof(Factions)).Length, i => Sprite());
            db.maxSlot = 30;
            db.playerSetting = new PlayerSetting();
            db.campainProgress = CampainMission.Intro_Mission;
            db.inputManager = input;
        });
        Add<GameManager>(controller);
        Add<HUDFPS>(controller, h => h.enabled = false);

        var canvas = Obj("Canvas");
        var menu = Obj("Menu", canvas.transform);
        Add<AnimationSequences>(menu, a =>
        {
            a.baseGradient = Ui<Image>("BaseGradient", menu.transform, false);
            a.spread00 = Ui<Image>("Spread", menu.transform, false);
            a.circles = Many(5, i => Ui<Image>("Circle" + i, menu.transform, false));
            // Five entries each, matching the five circles made above, as with the two pattern
            // arrays below.
            a.circleP00 = new float[] { 0f, 0f, 0f, 0f, 0f };
            a.circleP01 = new float[] { 1f, 1f, 1f, 1f, 1f };
            a.patterns = Many(5, i => Ui<Image>("Pattern" + i, menu.transform, false));
            a.patternP00 = new float[] { 0f, 0f, 0f, 0f, 0f };
            a.patternP01 = new float[] { 1f, 1f, 1f, 1f, 1f };
            a.radiates = Many(2, i => Ui<Image>("Radiate" + i, menu.transform, false));
            a.menuImages = Many(3, i => new AnimationSequences.MenuImage
            {
                rect = Ui<RectTransform>("MenuImage" + i, menu.transform, false),
                minSize = new Vector2(0f, 2f), maxSize = new Vector2(400f, 200f)
            });
            a.hex00 = Hex("Hex0", menu.transform); a.hex01 = Hex("Hex1", menu.transform);
            a.hex02 = Hex("Hex2", menu.transform); a.hex03 = Hex("Hex3", menu.transform);
            // The line also goes through Hex, so it is a MenuAnimations with its own material like
            // the four hexes.
            a.line00 = Hex("Line0", menu.transform);
            a.rim00 = Ui<Image>("Rim", menu.transform, false);
            a.title = "TITLE";
            a.text = Label("Title", menu.transform, false);
            a.clips = Many(10, i => Clip());
            a.aSource00 = Add<AudioSource>(menu);
            a.aSource01 = Add<AudioSource>(Obj("Source01", menu.transform));
            a.bGM = Add<AudioSource>(Obj("BGM", menu.transform));
        });

        var loading = Obj("LoadingScreen", canvas.transform, false);
        // Each of the three load indicators sits on its own child of the loading screen, so it
        // follows that object's active state.
        Add<TextLoadIndicator>(Label("LoadPercent", loading.transform).gameObject);
        Add<LoadCircleIndicator>(Ui<Image>("LoadCircle", loading.transform).gameObject);
        Add<StagedTextIndicator>(Label("LoadStages", loading.transform).gameObject);
        // StartScreenRef goes on the canvas and holds both the menu and the loading screen made
        // above.
        Add<StartScreenRef>(canvas, s => { s.menu = menu; s.loadingScreen = loading; });

        Cursor(canvas.transform);
    }

    /// <summary>
    /// Makes a MenuAnimations UI object under parent and gives it a new material of its own, for
    /// the hexes and the line of the title sequence.
    /// </summary>
    static MenuAnimations Hex(string name, Transform parent)
    {
        var m = Ui<MenuAnimations>(name, parent, false);
        m.mat = Material();
        return m;
    }

    /// <summary>The software cursor that every scene holds: a material for each CursorTypes value.</summary>
    public static UICursor Cursor(Transform canvas)
    {
        var c = Ui<UICursor>("UICursor", canvas);
        c.gameObject.AddComponent<Image>();
        // One material per CursorTypes member, counted from the enum as the SPDatabase arrays are.
        c.cursorMats = Many(Enum.GetValues(typeof(CursorTypes)).Length, i => Material());
        return c;
    }

    /// <summary>The plainest reward for each badge: one decree of insight.</summary>
    static BadgeInfo BadgeOf(Badge b)
    {
        // Title and description both carry the Badge member's name as ToString gives it.
        return new BadgeInfo { badge = b, badgeIcon = Sprite(), rewards = RewardType.Decree_of_Insight, rewardMag = 1f, title = b.ToString(), description = b.ToString() };
    }
}
