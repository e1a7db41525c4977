using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The game's one scene, built in code as the engine would load it: the objects, their components,
/// the scripts on them, the wired fields, the scene's values and the animators' tables. It does
/// none of the scripts' work.
///
/// Every object has a unique name, the name of the field that refers to it. A script field is
/// wired to the object of its own name (a script-typed field to the scene's script of that type);
/// the fields listed here name one scene object differently, and Wire sets them by hand:
///   textDisplay (the scroll's text) = GenerateRandomButton.textDisplay = Actionbar.dataToSaveDisplay
///     = PlayerManager.activedata = MainMenuSelect.textDisplay
///   pageDisplay (the text's scroll view) = GenerateRandomButton.mainTextDisplay
///   mainMenu (the scrolls' holder) = PlayerManager.mainMenuScrolls = SkipCameraAnimations.mainMenuScrolls
///   crate01..crate06 = PlayerManager.crate0..crate5; each crate is also its own CreateNewWorld.textDisplay
///   newWorldPopup = ModifyWorld.createNewWorldPopup = CompleteNewWorld.disableObject
///   selectedWorldPopup = SelectWorld.selectWorldPopup
///   deleteWorldNameDisplay = DeleteWorld.worldNameDisplay (CreateNewWorld.worldNameDisplay is the
///     selected-world popup's own text)
///   NPC, Merchant, ..., Town (the scrolls) = npcScroll, merchantScroll, ..., townScroll
///   blueBook = ScrollDisplayBackButton.tealBook
///   generateButton = Actionbar.randomGenerateButton = TownInformationPopup.generateButton
///   townInformationPopup = MainMenuSelect.townInfoDisplay
///   townTitleDisplay = Share.townNameDisplay
///   townTileDisplay = TownInformationPopup.townTileInformationText
///   customTownDisplay = TownInformationPopup.customTownPopup
///   townButton (the map picture) = TownInformationPopup.townBackgroundMap = Share.townForegroundSource;
///     its first child is townSearchOverlay
///   mapContent (what TownZoom scales) = TownInformationPopup.townContent
///   mapDisplay (the map's scroll view) = TownInformationPopup.townMapDisplay
///   tutorialDisplay = CloseButton.disableObject
///   forestHalflingLabel, stoutHalflingLabel, hillDwarfLabel (SelectWorld) = the labels of the NPC
///     panel's lightfootHalflingToggle, stoutHalflingToggle and hilldwarfToggle
/// Fields of the same name in several scripts are one object too: the bounty texts and
/// bountyPicHolder (GenerateRandomButton, Actionbar, PlayerManager), mainCamera, the crates,
/// mapDisplay, generateButton, bountyBoardUI, npcDisplay, townCamera, tutorialDisplay, the world
/// form's toggles and input field (CreateNewWorld, ModifyWorld), the crates' AudioSources
/// (AudioController).
///
/// Scripts that several buttons reach sit on a holder that stays active, so that they start with
/// the scene and their coroutines run: worldPopups (SelectWorld, ModifyWorld, DeleteWorld),
/// actionbar (Actionbar, MainMenuBackButton, ScrollDisplayBackButton, Share) and
/// displayUIController (GenerateRandomButton, as SelectWorld names it). CompleteNewWorld sits on
/// completeToggle, TownInformationPopup on townDisplay, TownZoom on mapContent.
/// </summary>
public class Scene
{
    private static readonly string[] RaceLabels = { "Human", "Half-Elf", "Half-Orc", "High Elf", "Wood Elf", "Dark Elf", "Hill Dwarf", "Mountain Dwarf", "Rock Gnome", "Forest Gnome", "Stout Halfling", "Light-Foot Halfling", "Tiefling", "Dragonborn" };
    private static readonly string[] NpcRaceToggles = { "humanToggle", "halfelfToggle", "halforcToggle", "highelfToggle", "woodelfToggle", "darkelfToggle", "hilldwarfToggle", "mountainDwarfToggle", "rockGnomeToggle", "forestGnomeToggle", "stoutHalflingToggle", "lightfootHalflingToggle", "tieflingToggle", "dragonbornToggle" };
    private static readonly string[] RaceToggleSuffixes = { "Human", "HalfElf", "HalfOrc", "HighElf", "WoodElf", "DarkElf", "HillDwarf", "MountainDwarf", "RockGnome", "ForestGnome", "StoutHalfling", "LightfootHalfling", "Tiefling", "Dragonborn" };
    private static readonly string[] Scrolls = { "NPC", "Merchant", "Establishment", "Environment", "Side Quest", "Bounty Board", "Town" };

    private readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    /// <summary>
    /// Engine.Reset(), then builds every object, wires every field, then Engine.LoadScene() (Awake
    /// runs then).
    /// </summary>
    public static Scene Build()
    {
        Engine.Reset();
        var scene = new Scene();
        scene.BuildObjects();
        scene.Wire();
        Engine.LoadScene();
        return scene;
    }

    /// <summary>The object registered under that name (names are unique), or null.</summary>
    public GameObject Find(string name)
    {
        objects.TryGetValue(name, out GameObject found);
        return found;
    }

    private void BuildObjects()
    {
        Make<EventSystem>("eventSystem");

        GameObject managers = Make("Managers");
        managers.AddComponent<Managers>();
        managers.AddComponent<QuestManager>();
        managers.AddComponent<BountyBoardManager>();
        managers.AddComponent<EnvironmentManager>();
        managers.AddComponent<EstablishmentManager>();
        managers.AddComponent<GameQuitPauseResume>();
        Make<AudioController>("audioController");

        BuildShelf();
        BuildWorldPopups();
        BuildDesk();
        BuildDisplay();
        BuildActionbar();
        BuildCaptures();
    }

    /// <summary>The camera with its animator table, and the six crates.</summary>
    private void BuildShelf()
    {
        GameObject mainCamera = Make("mainCamera");
        mainCamera.AddComponent<Camera>();
        Animator camera = mainCamera.AddComponent<Animator>();
        mainCamera.AddComponent<SkipCameraAnimations>();
        mainCamera.AddComponent<TutorialScript>();
        // The walks' events loop this source's clip through SoundEvents: a placeholder for the
        // footsteps. AudioController's player source is another.
        mainCamera.AddComponent<AudioSource>().clip = new AudioClip { name = "footsteps" };
        mainCamera.AddComponent<SoundEvents>();
        Make<AudioSource>("player", mainCamera);

        // The camera rests where MainMenuSelect.Update looks for it (the same float literals);
        // the two walks pass a point between shelf and desk. A pose is set on entering a state; a
        // walk starts its footsteps and the rest it ends in stops them.
        Vector3 intro = new Vector3(0f, 9.5f, 16f);
        Vector3 walk = new Vector3(-0.9f, 8.6f, 10.2f);
        mainCamera.transform.localPosition = intro;
        camera.AddState("Intro", 5f, "At Shelf", intro, "EnableTutorial");
        camera.AddState("At Shelf", 0, null, new Vector3(-0.7f, 8.5f, 12.8f), enterEvent: "StopLoopingSounds");
        camera.AddState("Move to Desk", 2.5f, "At Desk Main Menu", walk, enterEvent: "PlayLoopingSound");
        camera.AddState("At Desk Main Menu", 0, null, new Vector3(-1.08f, 8.65f, 7.52f), enterEvent: "StopLoopingSounds");
        camera.AddState("Scroll View", 0, null, new Vector3(-1.55f, 8.78f, 7.53f));
        camera.AddState("Map View", 0, null, new Vector3(-1.73f, 8.7f, 7.51f));
        camera.AddState("Move to Shelf", 2.5f, "At Shelf", walk, enterEvent: "PlayLoopingSound");
        camera.AddTransition("At Shelf", "At Desk", true, "Move to Desk");
        camera.AddTransition("At Desk Main Menu", "At Shelf", true, "Move to Shelf");
        camera.AddTransition("At Desk Main Menu", "Scroll View", true, "Scroll View");
        camera.AddTransition("At Desk Main Menu", "Map View", true, "Map View");
        camera.AddTransition("Scroll View", "Main Menu", true, "At Desk Main Menu");
        camera.AddTransition("Scroll View", "Scroll View", false, "At Desk Main Menu");
        camera.AddTransition("Map View", "Main Menu", true, "At Desk Main Menu");
        camera.AddTransition("Map View", "Map View", false, "At Desk Main Menu");

        for (int i = 0; i < 6; i++)
        {
            GameObject crate = Make("crate0" + (i + 1));
            crate.AddComponent<TextMesh>();
            crate.AddComponent<AudioSource>();
            Animator animator = crate.AddComponent<Animator>();
            animator.AddState("On Shelf");
            animator.AddState("Moving to Desk", 2.5f, "At Desk");
            animator.AddState("At Desk");
            animator.AddTransition("On Shelf", "On Desk", true, "Moving to Desk");
            animator.AddTransition("Moving to Desk", "On Shelf", true, "On Shelf");
            animator.AddTransition("At Desk", "On Shelf", true, "On Shelf");
            crate.AddComponent<CreateNewWorld>().crateNumber = i;
        }

        GameObject tutorial = Make("tutorialDisplay");
        tutorial.AddComponent<Text>().text = "Tap a crate on the shelf to make a world.";
        Make<CloseButton>("tutorialCloseButton", tutorial);
    }

    /// <summary>The new, selected and delete world popups, and their scripts' holder.</summary>
    private void BuildWorldPopups()
    {
        GameObject holder = Make("worldPopups");
        holder.AddComponent<SelectWorld>();
        holder.AddComponent<ModifyWorld>();
        holder.AddComponent<DeleteWorld>();

        GameObject newWorld = Make("newWorldPopup", holder);
        Make<AudioSource>("newWorldBackground", newWorld);
        InputField name = MakeInput("worldNameInputField", newWorld, "worldNameText");
        MakeText("worldNamePlaceholder", name.gameObject, "Name your world");
        MakeGroup("settingToggleGroup", newWorld, null, "Custom", "Forgotten Realms", "Eberron", "Dragonlance", "Greyhawk");
        MakeGroup("pantheonToggleGroup", newWorld, null, "Custom", "Forgotten Realms", "Eberron", "Dragonlance", "Greyhawk", "Olympian", "Egyptian", "Asgardian");
        // In the form, so hiding it stops the fields' flashing, as the engine does.
        MakeToggle("completeToggle", "Complete", newWorld).gameObject.AddComponent<CompleteNewWorld>();

        GameObject selected = Make("selectedWorldPopup", holder);
        Make<AudioSource>("selectWorldBackground", selected);
        MakeText("worldNameDisplay", selected);

        GameObject delete = Make("deleteWorldPopup", holder);
        Make<AudioSource>("deleteWorldBackground", delete);
        MakeText("deleteWorldNameDisplay", delete);

        MakeText("quitConfirmationPopup", null, "Quit the game?");
    }

    /// <summary>The desk: the main menu scrolls with their animator table, and the props.</summary>
    private void BuildDesk()
    {
        GameObject mainMenu = Make("mainMenu");
        mainMenu.AddComponent<AudioSource>();
        Animator animator = mainMenu.AddComponent<Animator>();
        animator.AddState("Wait in Crate");
        animator.AddState("Wait on Table");
        animator.AddTransition("Wait in Crate", "On Table", true, "Wait on Table");
        animator.AddTransition("Wait on Table", "In Crate", true, "Wait in Crate");
        foreach (string scroll in Scrolls)
        {
            Make<MainMenuSelect>(scroll, mainMenu);
        }
        Make("greenBook");
        Make("blueBook");
        Make("candle");
        Make("mapCandleLight");
    }

    /// <summary>The generator display: text, bounty poster, custom panels and the town map.</summary>
    private void BuildDisplay()
    {
        Make<GenerateRandomButton>("displayUIController");
        GameObject display = Make("displayUI");
        Make<AudioSource>("paperDisplayPortrait", display);
        GameObject page = Make("pageDisplay", display);
        page.AddComponent<ScrollRect>();
        MakeText("textDisplay", page);
        MakeText("generateRandomButtonText", Make("generateButton", display), "Generate");

        GameObject bounty = Make("bountyBoardUI", display);
        MakeBountyPoster(bounty, "bounty");

        GameObject npc = Make("npcDisplay", display);
        MakeGroup("npcGenderToggleGroup", npc, "npcGender", "Random", "Male", "Female");
        for (int i = 0; i < RaceLabels.Length; i++)
        {
            // SelectWorld renames three of these labels for Dragonlance.
            string label = NpcRaceToggles[i] == "lightfootHalflingToggle" ? "forestHalflingLabel"
                : NpcRaceToggles[i] == "stoutHalflingToggle" ? "stoutHalflingLabel"
                : NpcRaceToggles[i] == "hilldwarfToggle" ? "hillDwarfLabel" : null;
            MakeToggle(NpcRaceToggles[i], RaceLabels[i], npc, null, label).isOn = true;
        }

        GameObject merchant = Make("customMerchantDisplay", display);
        MakeGroup("customMerchantGenderToggleGroup", merchant, "merchantGender", "Random", "Male", "Female");
        MakeRaceToggles(merchant, "customMerchant");

        GameObject customBounty = Make("customBountyDisplay", display);
        MakeGroup("customBountyGenderToggleGroup", customBounty, "bountyGender", "Random", "Male", "Female");
        MakeGroup("customBountyConditionToggleGroup", customBounty, "bountyCondition", "Random", "Dead", "Dead or Alive", "Alive");
        MakeRaceToggles(customBounty, "customBounty");

        GameObject quest = Make("customQuestDisplay", display);
        MakeGroup("customQuestTypeToggleGroup", quest, "questType", "Random", "Wronged", "Collect", "Delivery", "Event", "Plan");

        GameObject establishment = Make("customEstablishmentDisplay", display);
        MakeGroup("customEstablishmentTypeToggleGroup", establishment, "establishmentType", "Random", "Tavern", "Inn", "Bar", "Hotel", "Boarding House", "Restaurant");

        GameObject environment = Make("customEnvironmentDisplay", display);
        MakeGroup("customEnvironmentSeasonToggleGroup", environment, "environmentSeason", "Random", "Spring", "Summer", "Fall", "Winter");
        MakeGroup("customEnvironmentClockToggleGroup", environment, "environmentClock", "Random", "12 Hour", "24 Hour");
        MakeGroup("customEnvironmentClimateToggleGroup", environment, "environmentClimate", "Random", "Cold", "Temperate", "Warm");
        MakeGroup("customEnvironmentTerrainToggleGroup", environment, "environmentTerrain", "Random", "Forest", "Arctic", "Coastal", "Desert", "Grassland", "Hills", "Mountains", "Swamp", "Underground", "Underwater", "Urban", "Mechanus", "Abyss",
            "Elemental Plane of Fire", "Elemental Plane of Earth", "Elemental Plane of Air", "Elemental Plane of Water", "Astral", "Feywild", "Hades", "Hell", "Limbo", "Shadowfell");
        MakeGroup("customEnvironmentTempTypeToggleGroup", environment, "environmentTemp", "Random", "Fahrenheit", "Celsius");

        GameObject town = Make("townDisplay", display);
        town.AddComponent<TownInformationPopup>();
        Make<AudioSource>("paperDisplayLandscape", town);
        MakeText("townTitleDisplay", town);
        MakeText("townTileDisplay", town);
        MakeText("townInformationText", Make("townInformationDisplay", town));
        MakeText("townInformationPopup", town, "Tap a tile to see what it is, search to highlight, pinch to zoom.");
        MakeInput("searchInputField", town, "searchText");
        GameObject map = Make("mapDisplay", town);
        map.AddComponent<ScrollRect>();
        GameObject content = Make("mapContent", map);
        content.AddComponent<RectTransform>();
        // The inspector's zoom speed; the script's own default of 1e-08 is overridden by it.
        content.AddComponent<TownZoom>();
        GameObject townButton = Make("townButton", content);
        // Maps are square, 32 px a tile: 640 px wide is 20 tiles at 32 px, as TownInformationPopup
        // reads it; a bigger town shares the same rectangle.
        townButton.AddComponent<RectTransform>().rect = new Rect(0, 0, 640, 640);
        townButton.AddComponent<Image>();
        townButton.AddComponent<Button>();
        GameObject overlay = Make("townSearchOverlay", townButton);
        overlay.AddComponent<RectTransform>().rect = new Rect(0, 0, 640, 640);
        overlay.AddComponent<Image>();

        GameObject customTown = Make("customTownDisplay", town);
        // On, as a new toggle is in the inspector: a quick generate names the town at random.
        MakeToggle("randomTownNameToggle", "Random Name", customTown).isOn = true;
        MakeInput("townNameInputField", customTown, "townNameText");
        MakeGroup("townSizeToggleGroup", customTown, "townSize", "Random", "Village", "Town", "City");
        MakeGroup("townRaceToggleGroup", customTown, "townRace", "Random", "Elf", "Human", "Dwarf", "Halfling", "Gnome", "Orc");
    }

    /// <summary>The two action bars, the save and load screens and the load list's prefab.</summary>
    private void BuildActionbar()
    {
        GameObject holder = Make("actionbar");
        holder.AddComponent<Actionbar>();
        holder.AddComponent<MainMenuBackButton>();
        holder.AddComponent<ScrollDisplayBackButton>();
        holder.AddComponent<Share>();

        GameObject landscape = Make("landscapeActionbar", holder);
        foreach (string button in new[] { "townMapShareButton", "landscapeSaveButton", "landscapeLoadButton", "landscapeDisplayBackButton" })
        {
            Make(button, landscape);
        }
        GameObject portrait = Make("portraitActionbar", holder);
        foreach (string button in new[] { "mainMenuBackButton", "portraitDisplayBackButton", "portraitSaveButton", "portraitLoadButton", "portraitBountyShareButton", "specialDealButton" })
        {
            Make(button, portrait);
        }
        GameObject background = Make("saveAndLoadBackground", holder);
        MakeInput("saveInputField", Make("saveScreen", background), "saveInputFieldText");
        Make("loadScreenScrollContainer", Make("loadScreen", background));

        // A root object, as a prefab is not in the load list it fills; active, so its copies are.
        GameObject prefab = Make("prefabButtonForLoadScreen");
        prefab.AddComponent<Button>();
        prefab.AddComponent<Image>().sprite = BlankSprite("blackBox", 32);
        MakeText("prefabButtonText", prefab);
    }

    /// <summary>The two capture cameras for Share, each with what it shows.</summary>
    private void BuildCaptures()
    {
        Camera bountyCamera = Make<Camera>("bountyCamera");
        bountyCamera.pixelWidth = 600;
        bountyCamera.pixelHeight = 800;
        MakeBountyPoster(Make("bountyBoardShareUI", bountyCamera.gameObject), "bountyShare");

        Camera townCamera = Make<Camera>("townCamera");
        townCamera.pixelWidth = 1024;
        townCamera.pixelHeight = 1024;
        Make<Image>("townForegroundDest", townCamera.gameObject);
    }

    /// <summary>Sets the fields that name a shared object differently, then every other field by name.</summary>
    private void Wire()
    {
        PlayerManager player = Script<PlayerManager>("Managers");
        player.crate0 = O("crate01");
        player.crate1 = O("crate02");
        player.crate2 = O("crate03");
        player.crate3 = O("crate04");
        player.crate4 = O("crate05");
        player.crate5 = O("crate06");
        player.activedata = O("textDisplay");
        player.mainMenuScrolls = O("mainMenu");
        for (int i = 1; i <= 6; i++)
        {
            Script<CreateNewWorld>("crate0" + i).textDisplay = O("crate0" + i);
        }

        Script<CompleteNewWorld>("completeToggle").disableObject = O("newWorldPopup");
        Script<ModifyWorld>("worldPopups").createNewWorldPopup = O("newWorldPopup");
        Script<SelectWorld>("worldPopups").selectWorldPopup = O("selectedWorldPopup");
        Script<DeleteWorld>("worldPopups").worldNameDisplay = O("deleteWorldNameDisplay");
        Script<SkipCameraAnimations>("mainCamera").mainMenuScrolls = O("mainMenu");
        Script<CloseButton>("tutorialCloseButton").disableObject = O("tutorialDisplay");

        foreach (string scroll in Scrolls)
        {
            MainMenuSelect select = Script<MainMenuSelect>(scroll);
            select.npcScroll = O("NPC");
            select.merchantScroll = O("Merchant");
            select.establishmentScroll = O("Establishment");
            select.environmentScroll = O("Environment");
            select.sideQuestScroll = O("Side Quest");
            select.bountyBoardScroll = O("Bounty Board");
            select.townScroll = O("Town");
            select.townInfoDisplay = O("townInformationPopup");
        }
        ScrollDisplayBackButton back = Script<ScrollDisplayBackButton>("actionbar");
        back.npcScroll = O("NPC");
        back.merchantScroll = O("Merchant");
        back.establishmentScroll = O("Establishment");
        back.environmentScroll = O("Environment");
        back.sideQuestScroll = O("Side Quest");
        back.bountyBoardScroll = O("Bounty Board");
        back.townScroll = O("Town");
        back.tealBook = O("blueBook");

        Actionbar actionbar = Script<Actionbar>("actionbar");
        actionbar.dataToSaveDisplay = O("textDisplay");
        actionbar.randomGenerateButton = O("generateButton");
        actionbar.blackBox = O("prefabButtonForLoadScreen").GetComponent<Image>().sprite;
        actionbar.whiteBox = BlankSprite("whiteBox", 32);
        Script<GenerateRandomButton>("displayUIController").mainTextDisplay = O("pageDisplay");

        TownInformationPopup townPopup = Script<TownInformationPopup>("townDisplay");
        townPopup.townTileInformationText = O("townTileDisplay");
        townPopup.customTownPopup = O("customTownDisplay");
        townPopup.townBackgroundMap = O("townButton");
        townPopup.townContent = O("mapContent");
        townPopup.townMapDisplay = O("mapDisplay");
        // A highlight covers its location's tiles at 32 px a tile.
        townPopup.hightlight1x1Icon = new Texture2D(32, 32) { name = "hightlight1x1Icon" };
        townPopup.hightlight2x2Icon = new Texture2D(64, 64) { name = "hightlight2x2Icon" };
        townPopup.hightlight3x3Icon = new Texture2D(96, 96) { name = "hightlight3x3Icon" };
        Share share = Script<Share>("actionbar");
        share.townForegroundSource = O("townButton");
        share.townNameDisplay = O("townTitleDisplay");

        foreach (GameObject gameObject in objects.Values)
        {
            foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>())
            {
                WireByName(script);
            }
        }
    }

    /// <summary>
    /// Sets each empty inspector field (public or [SerializeField]) of the script: an object field
    /// to the object of the field's name, a component field to that object's component, a script
    /// field to the scene's script of that type, and art and sound to a blank placeholder named as
    /// the field.
    /// </summary>
    private void WireByName(MonoBehaviour script)
    {
        for (Type type = script.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                bool inspected = field.IsPublic || field.IsDefined(typeof(SerializeField), false);
                if (!inspected || !typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) || field.GetValue(script) != null)
                {
                    continue;
                }
                object value = ValueFor(field);
                if (value == null)
                {
                    throw new InvalidOperationException("The scene has nothing for " + type.Name + "." + field.Name);
                }
                field.SetValue(script, value);
            }
        }
    }

    private object ValueFor(FieldInfo field)
    {
        Type type = field.FieldType;
        if (type == typeof(GameObject))
        {
            return Find(field.Name);
        }
        if (typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            foreach (GameObject gameObject in objects.Values)
            {
                if (gameObject.GetComponent(type) != null)
                {
                    return gameObject.GetComponent(type);
                }
            }
            return null;
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            return Find(field.Name)?.GetComponent(type);
        }
        if (type == typeof(Texture2D))
        {
            return new Texture2D(32, 32) { name = field.Name };
        }
        if (type == typeof(Sprite))
        {
            return BlankSprite(field.Name, 32);
        }
        if (type == typeof(AudioClip))
        {
            return new AudioClip { name = field.Name };
        }
        return null;
    }

    private GameObject Make(string name, GameObject parent = null)
    {
        if (objects.ContainsKey(name))
        {
            throw new InvalidOperationException("Two objects are named " + name);
        }
        var gameObject = new GameObject(name);
        if (parent != null)
        {
            gameObject.transform.SetParent(parent.transform, false);
        }
        objects[name] = gameObject;
        return gameObject;
    }

    private T Make<T>(string name, GameObject parent = null) where T : Component
    {
        return Make(name, parent).AddComponent<T>();
    }

    /// <summary>The object of that name; it must be in the scene.</summary>
    private GameObject O(string name)
    {
        return Find(name) ?? throw new InvalidOperationException("No object named " + name);
    }

    private T Script<T>(string name)
    {
        return O(name).GetComponent<T>();
    }

    private Text MakeText(string name, GameObject parent, string text = "")
    {
        Text label = Make<Text>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>An input field whose typed text shows in a child Text.</summary>
    private InputField MakeInput(string name, GameObject parent, string textName)
    {
        InputField input = Make<InputField>(name, parent);
        input.textComponent = MakeText(textName, input.gameObject);
        return input;
    }

    /// <summary>A toggle with a child Text label, named name + "Label" unless given.</summary>
    private Toggle MakeToggle(string name, string label, GameObject parent, ToggleGroup group = null, string labelName = null)
    {
        Toggle toggle = Make<Toggle>(name, parent);
        toggle.group = group;
        MakeText(labelName ?? name + "Label", toggle.gameObject, label);
        return toggle;
    }

    /// <summary>
    /// A toggle group and its toggles, labelled as the scripts compare them. With a prefix, a
    /// toggle is named prefix + its label without spaces and hyphens; without one, it is named as
    /// the world form's fields name it. A "Random" toggle starts on.
    /// </summary>
    private void MakeGroup(string name, GameObject parent, string prefix, params string[] labels)
    {
        ToggleGroup group = Make<ToggleGroup>(name, parent);
        foreach (string label in labels)
        {
            string toggleName = prefix != null ? prefix + label.Replace(" ", "").Replace("-", "") : FormToggleName(label, name);
            MakeToggle(toggleName, label, group.gameObject, group).isOn = label == "Random";
        }
    }

    /// <summary>The world form's toggle names: ebberron as CreateNewWorld and ModifyWorld spell it.</summary>
    private static string FormToggleName(string label, string groupName)
    {
        string word = label == "Forgotten Realms" ? "forgottenRealms" : label == "Eberron" ? "ebberron" : label.ToLowerInvariant();
        return word + (groupName == "settingToggleGroup" ? "SettingToggle" : "PantheonToggle");
    }

    /// <summary>The fourteen race toggles of a custom panel, all on.</summary>
    private void MakeRaceToggles(GameObject parent, string prefix)
    {
        for (int i = 0; i < RaceLabels.Length; i++)
        {
            MakeToggle(prefix + RaceToggleSuffixes[i] + "Toggle", RaceLabels[i], parent).isOn = true;
        }
    }

    /// <summary>A bounty poster: picture and five texts, named prefix + PicHolder, ConditionText...</summary>
    private void MakeBountyPoster(GameObject parent, string prefix)
    {
        Make<Image>(prefix + "PicHolder", parent);
        foreach (string text in new[] { "ConditionText", "NameText", "WantedForText", "DescriptionText", "TurnInText" })
        {
            MakeText(prefix + text, parent);
        }
    }

    private static Sprite BlankSprite(string name, int size)
    {
        return Sprite.Create(new Texture2D(size, size) { name = name }, new Rect(0, 0, size, size), new Vector2(0.5f, 0.5f));
    }
}
