// The start: does the host's part, which Unity does in the game, and no more. It builds the scene
// in code, then runs frames from typed commands and prints the screen after each one.
using System;
using System.Collections.Generic;
using System.Globalization;
using NorreFen.Helper;
using NorreFen.LiteFPSCounter.Examples;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the objects that the commands aim at and the screen reads. Input, Vitals' gauges and
/// QuestGiver.quest are static, so every Game in one process shares them.
/// </summary>
public class Game
{
    /// <summary>
    /// Seconds a frame.
    /// </summary>
    public const float Step = 0.05f;

    /// <summary>
    /// Only these exact names, matched case by case, count as buttons for press, down and up; any
    /// other name makes the command not understood.
    /// </summary>
    static readonly string[] Buttons = { "Interaction", "Action", "Alt Action" };

    Transform           _player;
    Transform           _camera;
    GameObject          _prompt;
    TMP_Text            _promptText;
    RectTransform       _promptBackground;
    RectTransform       _label;
    Text                _labelText;
    Slider              _chargeSlider;
    GameObject          _questPanel;
    TMP_Text            _questTitle;
    TMP_Text            _questDescription;
    TMP_Text            _clockText;
    Text                _sceneName;
    SimpleSceneSwitcher _sceneSwitcher;

    /// <summary>
    /// Builds the scene and runs its first frame.
    /// </summary>
    public Game()
    {
        Engine.Clear();
        // Set before LoadScene(0), which takes its index into this list, 0 being Home; the scene
        // command later passes its number to the switcher.
        SceneManager.scenesInBuild = new[] { "Home", "Shop", "Street" };
        SceneManager.LoadScene(0);

        // BuildUI comes first because it makes the clock text that the Clock below is given.
        BuildUI();
        BuildPlayer();
        var clock = Make("Clock", Vector3.zero).AddComponent<Clock>();
        clock.clockText = _clockText;
        clock.sunLight  = Make("Sun", new Vector3(0, 10, 0)).AddComponent<Light>();
        clock.speed     = 0.1f;
        clock.startTime = 8;
        BuildWorld();
        BuildShop();
        Engine.Frame(Step);
    }

    #region Scene
    void BuildUI()
    {
        _prompt = Make("InteractionUI", Vector3.zero);
        _prompt.SetActive(false);
        var ui = Make("UIElements", Vector3.zero).AddComponent<UIElements>();
        ui.interactionUI                = _prompt;
        // Background and text are children of the prompt, so hiding the prompt hides them with it.
        ui.interactionUI_Background     = _promptBackground = Make("Background", Vector3.zero, _prompt.transform).AddComponent<RectTransform>();
        ui.interactableObjectText       = _promptText = Make("ObjectText", Vector3.zero, _prompt.transform).AddComponent<TMP_Text>();
        ui.chargeSlider                 = _chargeSlider = Make("ChargeSlider", Vector3.zero).AddComponent<Slider>();
        _chargeSlider.gameObject.SetActive(false);

        var label = Make("ObjectLabel", Vector3.zero);
        label.SetActive(false);
        var labels = Make("S_UIElements", Vector3.zero).AddComponent<S_UIElements>();
        labels.interactionUI            = _label = label.AddComponent<RectTransform>();
        labels.interactionUI_Text       = _labelText = label.AddComponent<Text>();

        _questPanel = Make("QuestPanel", Vector3.zero);
        _questPanel.SetActive(false);
        var quest = Make("QuestUI", Vector3.zero).AddComponent<QuestUI>();
        quest.questUI                   = _questPanel;
        quest.questTitleText            = _questTitle = Make("QuestTitle", Vector3.zero, _questPanel.transform).AddComponent<TMP_Text>();
        quest.questDescText             = _questDescription = Make("QuestDescription", Vector3.zero, _questPanel.transform).AddComponent<TMP_Text>();
        // Screen prints this text on every screen, with no check of whether it is active.
        _clockText                      = Make("ClockText", Vector3.zero).AddComponent<TMP_Text>();

        var switcher = Make("SceneSwitcher", Vector3.zero);
        _sceneSwitcher                  = switcher.AddComponent<SimpleSceneSwitcher>();
        _sceneSwitcher.sceneNameText    = _sceneName = switcher.AddComponent<Text>();

        var sfx = Make("SFX", Vector3.zero).AddComponent<SFX_Storage>();
        sfx.drinkAS                     = Sound(sfx, "drink", out sfx.drink_SFX);
        sfx.burpAS                      = Sound(sfx, "burp", out sfx.burp_SFX);
        sfx.bottleAS1                   = Sound(sfx, "bottleHitGround", out sfx.bottleHitGround_SFX);
        sfx.bottleAS2                   = Sound(sfx, "emptyBottleHitGround", out sfx.emptyBottleHitGround_SFX);
        sfx.bottleAS3                   = Sound(sfx, "brokenBottleHitGround", out sfx.brokenBottlehitGroundSFX);
        sfx.cashRegisterAS              = Sound(sfx, "cashRegister", out sfx.cashRegister_SFX);
        sfx.taskCompletedAS             = Sound(sfx, "taskCompleted", out sfx.taskCompleted_SFX);
    }

    void BuildPlayer()
    {
        var player = Make("Player", Vector3.zero);
        _player = player.transform;
        player.AddComponent<Player>();
        player.AddComponent<Animator>();
        var vitals = player.AddComponent<Vitals>();
        // Six sliders in Vitals' order: thirst, hunger, urine, alcohol, money, fatigue. Their
        // maximum values are the ceilings Vitals.Gauge clamps to, so money tops out at 1000 and
        // fatigue at 24.
        vitals.vitalSliders             = new Slider[6];
        float[] maxima                  = { 100, 100, 100, 100, 1000, 24 };
        for (int i = 0; i < 6; i++)
        {
            vitals.vitalSliders[i]      = Make("VitalSlider" + i, Vector3.zero).AddComponent<Slider>();
            vitals.vitalSliders[i].maxValue = maxima[i];
        }
        // Vitals.Start copies this into the static money that Screen prints.
        vitals.startMoney               = 20;
        // PlayerController moves speed times deltaTime each frame, so with the Vertical axis at 1
        // the player covers 2 units a second, 0.1 a frame.
        player.AddComponent<PlayerController>().speed = 2;
        // The camera is a child at eye height 1.6, so it walks with the player and look measures
        // from this point.
        _camera = Make("PlayerCamera", new Vector3(0, 1.6f, 0), _player).transform;
        // PlayerInteraction.Awake finds HandPoint by name, so HandPoint is made before that
        // component is added.
        Make("HandPoint", new Vector3(0.3f, -0.4f, 0.4f), _camera);
        var interaction = player.AddComponent<PlayerInteraction>();
        interaction.playerCamera        = _camera;
        interaction.interactionDistance = 4;
    }

    void BuildWorld()
    {
        var floor = Make("Floor", new Vector3(0, -0.5f, 0));
        Box(floor, new Vector3(40, 1, 40));
        floor.AddComponent<CanBreakThings>();
        // S_Transform.MoveObjectToTrashBin finds this object by the name TrashBin, so the name
        // must stay as it is; parked objects sit around y -100.
        Make("TrashBin", new Vector3(0, -100, 0));

        Box(Make("Bed", new Vector3(3, 0.3f, 0)), new Vector3(1, 0.6f, 2)).gameObject.AddComponent<Bed>();
        var door = Make("Door", new Vector3(-2.5f, 1, 3));
        Box(door, new Vector3(1, 2, 0.2f));
        door.AddComponent<Animator>();
        door.AddComponent<Door>().canOpen = true;
        var window = Make("Window", new Vector3(2, 1.2f, 1.8f));
        Box(window, new Vector3(1.2f, 1.2f, 0.2f));
        window.AddComponent<Animator>();
        var windowScript = window.AddComponent<Window>();
        windowScript.canOpen            = true;
        windowScript.brokenWindowPrefab = Engine.Prefab("Broken Window").transform;
        windowScript.groundHitPower     = 16;

        Box(Make("NPC", new Vector3(-3, 1, 0)), new Vector3(0.5f, 2, 0.5f)).gameObject.AddComponent<NPC>();
        // QuestGiver counts purchases whose ID equals 1 (beer, per Quest) and completes the quest
        // on the second one. Once given, QuestGiver.quest is no longer null, so talking to the
        // giver again does nothing.
        var giver = Box(Make("Quest Giver", new Vector3(-2, 1, -2)), new Vector3(0.5f, 2, 0.5f)).gameObject.AddComponent<QuestGiver>();
        giver.questToGive = new Quest { questName = "Beer run", questDescription = "Buy 2 beers", productID = 1, amount = 2 };

        var grill = Make("Grill", new Vector3(1.5f, 0.4f, -1.5f));
        Box(grill, new Vector3(1, 0.8f, 1));
        // The second box is offset up by its own height of 0.8, so this trigger rests on top of
        // the solid body.
        Box(grill, new Vector3(1, 0.8f, 1), new Vector3(0, 0.8f, 0)).isTrigger = true;
        grill.AddComponent<Grill>();
        Food<Sausage>("Sausage", new Vector3(0, 1, -1.5f), 2, 0.5f).gameObject.AddComponent<CanBeCooked>();
        Food<Sandwich>("Sandwich", new Vector3(-0.5f, 1, -1.5f), 1.5f, 0.3f);

        Box(Make("Drinks", new Vector3(-2.5f, 1, 1.5f)), new Vector3(0.2f, 0.3f, 0.2f)).gameObject.AddComponent<Drinks>().isAlcohol = true;
        Box(Make("Foods", new Vector3(-2.5f, 1, 0.9f)), new Vector3(0.2f, 0.2f, 0.2f)).gameObject.AddComponent<Foods>().foodType = Foods.FoodType.Sandwich;
        Box(Make("NPCs", new Vector3(-2, 1, -0.9f)), new Vector3(0.5f, 2, 0.5f)).gameObject.AddComponent<NPCs>().npcType = NPCs.NPCType.Trader;

        Make("RandomGenerator", Vector3.zero).AddComponent<RandomGenerator>();
        var decoration = Make("Decoration", new Vector3(0, 3, 3));
        decoration.AddComponent<Rotation>();
        decoration.AddComponent<TransformRotate>().eulerAnglesSpeed = new Vector3(0, 45, 0);
    }

    void BuildShop()
    {
        var shop = Make("Shop", Vector3.zero).AddComponent<Shop>();
        shop.daysToRespawn      = 1;
        // DrinkAsset takes name, cost and amount, then drink, food, hunger, urine, alcohol and
        // fatigue. Beer costs 3 and vodka 8 against a start of 20 money, and water, not glass,
        // gets no broken prefab.
        shop.beer               = Bottle<Beer>("Beer", DrinkAsset("Beer", 3, 10, 0.5f, 0, 0.1f, 0.3f, 0.5f, 0.01f), true);
        shop.vodka              = Bottle<Vodka>("Vodka", DrinkAsset("Vodka", 8, 5, 0.2f, 0, 0.2f, 0.1f, 1.5f, 0.03f), true);
        shop.water              = Bottle<Water>("Water", DrinkAsset("Water", 1, 10, 1, 0.1f, 0, 0.4f, 0, 0), false);
        shop.beerSpawnPoints    = new[] { Make("Beer 1", new Vector3(-1, 1, 2.5f)).transform, Make("Beer 2", new Vector3(-0.6f, 1, 2.5f)).transform };
        shop.vodkaSpawnPoints   = new[] { Make("Vodka 1", new Vector3(-0.2f, 1, 2.5f)).transform, Make("Vodka 2", new Vector3(0.2f, 1, 2.5f)).transform };
        shop.waterSpawnPoints   = new[] { Make("Water 1", new Vector3(0.6f, 1, 2.5f)).transform, Make("Water 2", new Vector3(1, 1, 2.5f)).transform };
    }

    /// <summary>
    /// With no parent the local position is the world position; with one, it is relative, as for
    /// HandPoint under the camera.
    /// </summary>
    static GameObject Make(string name, Vector3 localPosition, Transform parent = null)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent;
        gameObject.transform.localPosition = localPosition;
        return gameObject;
    }

    /// <summary>
    /// Returns the collider so callers can set isTrigger or reach its gameObject; center defaults
    /// to the zero vector.
    /// </summary>
    static BoxCollider Box(GameObject gameObject, Vector3 size, Vector3 center = default)
    {
        var box = gameObject.AddComponent<BoxCollider>();
        box.size = size;
        box.center = center;
        return box;
    }

    /// <summary>
    /// Adds a separate AudioSource to the SFX object for each sound and returns, through out, a new
    /// clip named for it; the caller stores the two in different fields.
    /// </summary>
    static AudioSource Sound(SFX_Storage sfx, string name, out AudioClip clip)
    {
        clip = new AudioClip(name);
        return sfx.gameObject.AddComponent<AudioSource>();
    }

    /// <summary>
    /// A shop bottle prefab; it rests on its spawn point until it is picked up.
    /// </summary>
    static T Bottle<T>(string name, Drink_SO asset, bool glass) where T : Drink, new()
    {
        var prefab = Engine.Prefab(name);
        Box(prefab, new Vector3(0.1f, 0.3f, 0.1f));
        // Kinematic keeps it on its spawn point; S_Transform's RemoveFromParent with a body clears
        // this flag, which lets the bottle fall.
        prefab.AddComponent<Rigidbody>().isKinematic = true;
        prefab.AddComponent<CanBreakThings>();
        var drink = prefab.AddComponent<T>();
        drink.so_drink          = asset;
        drink.groundHitPower    = 50;
        // Only glass bottles get a broken prefab, named Broken plus the bottle's name, for example
        // Broken Beer.
        if (glass)
        {
            var broken = Engine.Prefab("Broken " + name);
            broken.AddComponent<BrokenBottle>();
            drink.brokenBottlePrefab = broken.transform;
        }
        return drink;
    }

    static Drink_SO DrinkAsset(string name, int cost, float amount, float drink, float food, float hunger, float urine, float alcohol, float fatigue)
    {
        var asset = ScriptableObject.CreateInstance<Drink_SO>();
        asset.drinkName     = name;
        asset.drinkCost     = cost;
        asset.drinkAmount   = amount;
        asset.drink         = drink;
        asset.food          = food;
        asset.hunger        = hunger;
        asset.urine         = urine;
        asset.alcohol       = alcohol;
        asset.fatigue       = fatigue;
        return asset;
    }

    static T Food<T>(string name, Vector3 position, float food, float thirst) where T : Food, new()
    {
        var gameObject = Make(name, position);
        Box(gameObject, new Vector3(0.2f, 0.1f, 0.2f));
        gameObject.AddComponent<Rigidbody>().isKinematic = true;
        var item = gameObject.AddComponent<T>();
        // Every food gets cost 2 and amount 5; only food and thirst vary, for example 2 and 0.5
        // for the sausage.
        item.so_food = ScriptableObject.CreateInstance<Food_SO>();
        item.so_food.foodName   = name;
        item.so_food.foodCost   = 2;
        item.so_food.foodAmount = 5;
        item.so_food.food       = food;
        item.so_food.thirst     = thirst;
        return item;
    }
    #endregion

    #region Commands
    /// <summary>
    /// Runs one typed command and returns the screen, or one line for what it does not know.
    /// </summary>
    public string Run(string line)
    {
        // Splits at the first space only, so a name with spaces such as Quest Giver stays whole;
        // extra spaces around it are trimmed below.
        string[] words = line.Trim().Split(' ', 2);
        string name = words.Length > 1 ? words[1].Trim() : "";
        // Parsed with the invariant culture, so 1.5 reads the same on every system; an empty name
        // fails to parse.
        bool number = float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
        bool button = Array.IndexOf(Buttons, name) >= 0;

        // A case whose when guard fails falls through to default, so look at a missing object, or
        // move without a number, is reported as not understood and runs no frame.
        switch (words[0])
        {
            case "look" when GameObject.Find(name) is GameObject target:
                // Measured from the camera, so an object at floor level makes the camera tilt
                // down; the player only turns about the vertical, with y dropped.
                Vector3 direction = target.transform.position - _camera.position;
                _player.rotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.z));
                // The camera is set after the player, since turning its parent afterwards would
                // carry it along.
                _camera.rotation = Quaternion.LookRotation(direction);
                Frames(Step);
                break;
            case "move" when number:
                // Held for the whole span, then released, so move 1 runs 20 frames and walks 2
                // units forward.
                Input.SetAxis("Vertical", 1);
                Frames(value);
                Input.SetAxis("Vertical", 0);
                break;
            case "press" when button:
                // Down for exactly one frame, in which GetButtonDown is true, then released before
                // the next command.
                Input.SetButton(name, true);
                Frames(Step);
                Input.SetButton(name, false);
                break;
            case "down" when button:
            case "up" when button:
                // The state outlasts the command, so down, then wait, then up holds a button
                // across frames, as a charge needs; a second down while held does not fire
                // GetButtonDown again.
                Input.SetButton(name, words[0] == "down");
                Frames(Step);
                break;
            case "wait" when number:
                Frames(value);
                break;
            case "scene" when number:
                // The cast drops the fraction, so scene 1.9 asks for index 1.
                _sceneSwitcher.ChangeActiveScene((int)value);
                Frames(Step);
                break;
            default:
                return "not understood: " + line.Trim();
        }
        return Screen();
    }

    static void Frames(float seconds)
    {
        // Runs seconds divided by Step frames, rounded; the half-step margin absorbs float drift
        // in t. Wait 1 gives 20 frames, wait 0.07 gives 1, and anything under 0.025, or negative,
        // gives none.
        for (float t = 0; t < seconds - Step / 2; t += Step) Engine.Frame(Step);
    }

    /// <summary>
    /// What a player would see: clock, prompt, charge, quest, vitals and money, scene name.
    /// </summary>
    public string Screen()
    {
        // The clock line always comes first; the lines after it appear only while their objects
        // are active.
        var lines = new List<string> { _clockText.text };
        if (_prompt.activeInHierarchy) lines.Add($"prompt: {_promptText.text} (background {_promptBackground.sizeDelta})");
        if (_label.gameObject.activeInHierarchy) lines.Add($"label: {_labelText.text} (background {_label.sizeDelta})");
        if (_chargeSlider.gameObject.activeInHierarchy) lines.Add($"charge: {_chargeSlider.value:0}");
        // Colours print as six hex digits, for example green as 00FF00.
        if (_questPanel.activeInHierarchy) lines.Add($"quest: {_questTitle.text} [#{ColorUtility.ToHtmlStringRGB(_questTitle.color)}] - {_questDescription.text} [#{ColorUtility.ToHtmlStringRGB(_questDescription.color)}]");
        // The gauges are read from Vitals' static fields, not from the sliders; fatigue keeps two
        // decimals, the rest one.
        lines.Add($"thirst {Vitals._thirst:0.#} | hunger {Vitals._hunger:0.#} | urine {Vitals._urine:0.#} | alcohol {Vitals._alcohol:0.#} | fatigue {Vitals._fatigue:0.##} | money {Vitals._money}");
        lines.Add("scene: " + _sceneName.text);
        return string.Join(Environment.NewLine, lines);
    }
    #endregion
}

public static class Program
{
    public static void Main()
    {
        var game = new Game();
        Console.WriteLine(game.Screen());
        string line;
        // Runs until input ends, when ReadLine returns null; blank lines are skipped and run no
        // frame.
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length > 0) Console.WriteLine(game.Run(line));
        }
    }
}
