/*
 * Drives a Unity generator screen for tabletop worlds. Each button looks up the generator named by
 * Managers.Player.GetActiveGenerator(), calls the matching manager through Managers with "Random"
 * or panel-chosen arguments, and copies the returned text or sprite into UI objects. The largest
 * part builds a town. GenerateTown rolls the size and the majority race, asks Managers.Town for a
 * grid, and fills its tile labels and icon names in passes. It then assembles a description and
 * paints a map texture. The get helpers return text and also set fields that later passes read, so
 * the call order inside GenerateTown matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Start and the button handlers call into the public references directly, so each one must be
/// assigned in the scene before they run. The button handlers are public so UI events can reach
/// them. The lower-case get helpers are public too, but they read fields that GenerateTown sets
/// beforehand.
/// </summary>
public class GenerateRandomButton : MonoBehaviour
{

    /// <summary>
    /// Hidden by Start; no other method here touches it.
    /// </summary>
    public GameObject townCamera;

    /// <summary>
    /// Holds the result for every generator except the bounty board and the town. The handlers
    /// fetch its Text component again on each press.
    /// </summary>
    public GameObject textDisplay;
    /// <summary>
    /// After a random result, its ScrollRect is moved to the top (verticalNormalizedPosition 1), so
    /// the new text is shown from its first line.
    /// </summary>
    public GameObject mainTextDisplay;

    /// <summary>
    /// Bounty poster shown on screen. It is hidden at Start and shown by the first bounty
    /// generated.
    /// </summary>
    public GameObject bountyBoardUI;
    public GameObject bountyPicHolder;
    public GameObject bountyConditionText; //ExaminationText
    public GameObject bountyNameText; //HeadingText
    public GameObject bountyWantedForText; //HeadingSubText
    public GameObject bountyDescriptionText;
    public GameObject bountyTurnInText; //FooterText
    /// <summary>
    /// Second poster with the same fields as the first. The random bounty path switches it on,
    /// fills it with the same strings and picture, and switches it off again in the same call.
    /// </summary>
    public GameObject bountyBoardShareUI;
    public GameObject bountySharePicHolder;
    public GameObject bountyShareConditionText; //ExaminationText
    public GameObject bountyShareNameText; //HeadingText
    public GameObject bountyShareWantedForText; //HeadingSubText
    public GameObject bountyShareDescriptionText;
    public GameObject bountyShareTurnInText; //FooterText

    /// <summary>
    /// Custom NPC panel. While it is active, OnGenerateRandomButtonPress does nothing, whatever
    /// generator is selected.
    /// </summary>
    public GameObject npcDisplay;
    /// <summary>
    /// The label of the group's chosen toggle, taken through GetActive, is passed as the gender
    /// argument. One toggle must therefore be on when generating.
    /// </summary>
    public ToggleGroup npcGenderToggleGroup;
    /// <summary>
    /// The fourteen NPC race toggles. The custom NPC handler passes one toggle's child Text label
    /// as the race string, so the label text is exactly what the NPC manager receives.
    /// </summary>
    public Toggle humanToggle;
    public Toggle halfelfToggle;
    public Toggle halforcToggle;
    public Toggle highelfToggle;
    public Toggle woodelfToggle;
    public Toggle darkelfToggle;
    public Toggle hilldwarfToggle;
    public Toggle mountainDwarfToggle;
    public Toggle rockGnomeToggle;
    public Toggle forestGnomeToggle;
    public Toggle stoutHalflingToggle;
    public Toggle lightfootHalflingToggle;
    public Toggle tieflingToggle;
    public Toggle dragonbornToggle;

    /// <summary>
    /// Scroll view of the town map. It is moved to its top-left corner one frame after a new town
    /// is drawn.
    /// </summary>
    public GameObject mapDisplay;
    /// <summary>
    /// When on, GetTownName builds a name; when off, the input field text is the name. Being on
    /// also lets a custom town generate while the name field is empty.
    /// </summary>
    public Toggle randomTownNameToggle;
    /// <summary>
    /// Its chosen label is compared with "Random", "Village", "Town" and "City". Any other label
    /// leaves the grid at its 1 by 1 default size.
    /// </summary>
    public ToggleGroup townSizeToggleGroup;
    /// <summary>
    /// Its chosen label becomes the majority race. "Random" rolls one; the other labels go through
    /// the switch in GenerateTown before the helpers compare them.
    /// </summary>
    public ToggleGroup townRaceToggleGroup;
    public InputField townNameInputField;
    /// <summary>
    /// The Image on this object shows the map sprite. The Image on its first child is set to a
    /// blank sprite whenever a town build starts.
    /// </summary>
    public GameObject townButton;
    /// <summary>
    /// Custom town panel. GenerateTown reads its toggles only while it is active and then hides it,
    /// so the random path is simply the case where it is closed.
    /// </summary>
    public GameObject customTownDisplay;
    /// <summary>
    /// Its child Text receives the finished town description, both after a build and on load.
    /// </summary>
    public GameObject townInformationDisplay;
    GameObject townGrid;
    /// <summary>
    /// Its scale is reset to 1 before a new map is drawn.
    /// </summary>
    public GameObject mapContent;
    /// <summary>
    /// Shows "Generating..." while a town builds, then "The &lt;size&gt; &lt;name&gt;". That final
    /// string is also stored as the town name.
    /// </summary>
    public GameObject townTitleDisplay;
    /// <summary>
    /// Cleared at the start of each build.
    /// </summary>
    public GameObject townTileDisplay;
    /// <summary>
    /// The map sprite that GenerateTown or UpdateTownDisplayOnLoad made last. It and its texture
    /// are destroyed when the next map replaces it.
    /// </summary>
    Sprite townMapSprite;

    /// <summary>
    /// Shown again after a custom NPC or a town is generated.
    /// </summary>
    public GameObject generateButton;

    /// <summary>
    /// Copy of the resolved size word: Village, Town or City. getGovernment reads it to size the
    /// seat and the patrol roll reads it too, so GenerateTown sets it before calling either.
    /// </summary>
    string townSizePublic = string.Empty;
    /// <summary>
    /// Resolved majority race adjective: Human, Elven, Dwarvish, Halfling, Gnomish or Orcish.
    /// getArcitecture and getCitizenRace choose their weight table from it; any other value matches
    /// no table.
    /// </summary>
    string townIntegrationPublic = string.Empty;
    /// <summary>
    /// Seat name set by getGovernment, for example "Keep". GenerateTown then rewrites it into the
    /// label written on the seat tiles.
    /// </summary>
    string govenmentCenterText = string.Empty;
    /// <summary>
    /// Government paragraph returned by getGovernment. It is appended to the description right
    /// after the opening sentence.
    /// </summary>
    string governmentText = string.Empty;
    /// <summary>
    /// Set by getGovernment. getDiety later splits it into two words; the one-word "Neutral" is
    /// read there as "Neutral Neutral".
    /// </summary>
    public string alignmentText { get; private set; }
    /// <summary>
    /// Capitalised wall name from getWallType, for example "Stone wall with a pit". It is the label
    /// on every wall tile. The main road pass turns a tile into a Gate by comparing against it, so
    /// it must not change between the ring drawing and that pass.
    /// </summary>
    string wallType = string.Empty;
    /// <summary>
    /// Main industry name from getIndustry. The industry and warehouse switches in the building
    /// pass branch on it.
    /// </summary>
    string industryText = string.Empty;
    /// <summary>
    /// Economy paragraph that getIndustry builds as a side effect; it is appended to the
    /// description after the citizenry paragraph.
    /// </summary>
    string finalIndustryText = string.Empty;
    /// <summary>
    /// Force sentence chosen by getPolice. GenerateTown compares it with two exact strings to
    /// decide whether officers, gate guards and patrols exist, so those strings must stay in step
    /// with getPolice.
    /// </summary>
    string policeText = string.Empty;
    /// <summary>
    /// Officer roster text. It is set to empty when the town has no force, so the roster from a
    /// previous town never carries over.
    /// </summary>
    string lawEnforcementAmountText = string.Empty;

    /// <summary>
    /// One entry is picked uniformly per town and shown as the Town Event line.
    /// </summary>
    string[] townEvent = new string[] {"Religious Ceremony", "Political Ceremony", "Cultural Ceremony", "Wedding", "Funeral", "Fireworks", "Parade", "Banquest", "Feast", "Festival", "Fair", "Exposition", "Lockdown", "Quarantine", "Hunting Racial Minority", "Political Change", "Charitable Services", "Holy Day", "Eve of Evil", "Day of Fortune", "Championship Competitions(Athletics, Cooking, Fashion, etc)", "Criminal Teritorial Disputes", "Under Siege", "At War", "Inquisition", "Polital Coup", "Political Rebellion", "Magical Display", "Bestial Display", "War Victory Display" };

    /// <summary>
    /// Plays the paper-flip and writing sounds. Text results use the portrait writing sound; towns
    /// use the landscape one.
    /// </summary>
    public AudioController audioControllerScript;

    /// <summary>
    /// Custom merchant panel, with its own gender group and fourteen race toggles, handled the same
    /// way as the NPC panel.
    /// </summary>
    public GameObject customMerchantDisplay;
    public ToggleGroup customMerchantGenderToggleGroup;
    public Toggle customMerchantHumanToggle;
    public Toggle customMerchantHalfElfToggle;
    public Toggle customMerchantHalfOrcToggle;
    public Toggle customMerchantHighElfToggle;
    public Toggle customMerchantWoodElfToggle;
    public Toggle customMerchantDarkElfToggle;
    public Toggle customMerchantHillDwarfToggle;
    public Toggle customMerchantMountainDwarfToggle;
    public Toggle customMerchantRockGnomeToggle;
    public Toggle customMerchantForestGnomeToggle;
    public Toggle customMerchantStoutHalflingToggle;
    public Toggle customMerchantLightfootHalflingToggle;
    public Toggle customMerchantTieflingToggle;
    public Toggle customMerchantDragonbornToggle;

    /// <summary>
    /// Custom bounty panel: a gender group, fourteen race toggles and a condition group whose label
    /// becomes the first GenerateBountyBoard argument.
    /// </summary>
    public GameObject customBountyDisplay;
    public ToggleGroup customBountyGenderToggleGroup;
    public Toggle customBountyHumanToggle;
    public Toggle customBountyHalfElfToggle;
    public Toggle customBountyHalfOrcToggle;
    public Toggle customBountyHighElfToggle;
    public Toggle customBountyWoodElfToggle;
    public Toggle customBountyDarkElfToggle;
    public Toggle customBountyHillDwarfToggle;
    public Toggle customBountyMountainDwarfToggle;
    public Toggle customBountyRockGnomeToggle;
    public Toggle customBountyForestGnomeToggle;
    public Toggle customBountyStoutHalflingToggle;
    public Toggle customBountyLightfootHalflingToggle;
    public Toggle customBountyTieflingToggle;
    public Toggle customBountyDragonbornToggle;
    public ToggleGroup customBountyConditionToggleGroup;

    /// <summary>
    /// Custom quest panel. The chosen label of the type group is the only argument to
    /// GenerateQuest.
    /// </summary>
    public GameObject customQuestDisplay;
    public ToggleGroup customQuestTypeToggleGroup;

    /// <summary>
    /// Custom establishment panel. Its type label is the last GenerateEstablishment argument; the
    /// others stay "Random".
    /// </summary>
    public GameObject customEstablishmentDisplay;
    public ToggleGroup customEstablishmentTypeToggleGroup;

    /// <summary>
    /// Custom environment panel. Its five groups supply season, clock, climate, terrain and
    /// temperature type, in that argument order. The random Environment path reads them too.
    /// </summary>
    public GameObject customEnvironmentDisplay;
    public ToggleGroup customEnvironmentClockToggleGroup;
    public ToggleGroup customEnvironmentSeasonToggleGroup;
    public ToggleGroup customEnvironmentClimateToggleGroup;
    public ToggleGroup customEnvironmentTerrainToggleGroup;
    public ToggleGroup customEnvironmentTempTypeToggleGroup;

    /// <summary>
    /// Map icons. The renderer maps each icon-name string stored in the grid to one of these
    /// through a switch and copies its pixels with GetPixels32, which Unity allows only on textures
    /// with read access enabled. Each icon is copied at its own width and height into a cell that
    /// starts every 32 pixels.
    /// </summary>
    public Texture2D abandonedHouseIcon;
    public Texture2D armoryIcon;
    public Texture2D barracksIcon;
    public Texture2D barricadeWallIcon;
    /// <summary>
    /// Also the source of the placeholder sprite put on the town button's child when a build
    /// starts.
    /// </summary>
    public Texture2D blankIcon;
    public Texture2D bridgeHorizontalIcon;
    public Texture2D bridgeVerticalIcon;
    public Texture2D castle1x1Icon;
    public Texture2D castle2x2Icon;
    public Texture2D castle3x3Icon;
    public Texture2D coliseum1x1Icon;
    public Texture2D coliseum2x2Icon;
    public Texture2D crossroadESW;
    public Texture2D crossroadIcon;
    public Texture2D crossroadNE;
    public Texture2D crossroadNES;
    public Texture2D crossroadNEW;
    public Texture2D crossroadNSW;
    public Texture2D crossroadNW;
    public Texture2D crossroadSE;
    public Texture2D crossroadSW;
    public Texture2D earthenWallIcon;
    public Texture2D educationBuildingIcon;
    public Texture2D enclosureIcon;
    public Texture2D entertainmentIcon;
    public Texture2D establishmentIcon;
    public Texture2D fountainIcon;
    public Texture2D gardenIcon;
    public Texture2D gateIcon;
    /// <summary>
    /// Drawn for any icon name the switches do not list, as well as for its own name.
    /// </summary>
    public Texture2D grassIcon;
    public Texture2D guardhouseIcon;
    public Texture2D hiddenLocationIcon;
    public Texture2D hospitalIcon;
    public Texture2D houseboatIcon;
    public Texture2D houseboatManorIcon;
    public Texture2D houseboatMidClassIcon;
    public Texture2D houseIcon;
    public Texture2D industryIcon;
    public Texture2D judgementZoneIcon;
    public Texture2D keep1x1Icon;
    public Texture2D keep2x2Icon;
    public Texture2D keep3x3Icon;
    public Texture2D lawEnforcementIcon;
    public Texture2D magicLocationIcon;
    public Texture2D magicWallIcon;
    public Texture2D manorIcon;
    public Texture2D merchantIcon;
    public Texture2D metalWallIcon;
    public Texture2D midClassHouseIcon;
    public Texture2D municipleBuildingIcon;
    public Texture2D overgrowthIcon;
    public Texture2D palace1x1Icon;
    public Texture2D palace2x2Icon;
    public Texture2D palace3x3Icon;
    public Texture2D picketWallIcon;
    public Texture2D pitIcon;
    public Texture2D roadEndE;
    public Texture2D roadEndN;
    public Texture2D roadEndS;
    public Texture2D roadEndW;
    public Texture2D roadHorizontalIcon;
    public Texture2D roadVerticalIcon;
    public Texture2D rubbleIcon;
    public Texture2D sandbagWallIcon;
    public Texture2D stoneWallIcon;
    public Texture2D stronghold1x1Icon;
    public Texture2D stronghold2x2Icon;
    public Texture2D stronghold3x3Icon;
    public Texture2D subterraneanIcon;
    public Texture2D subterraneanManorIcon;
    public Texture2D subterraneanMidClassIcon;
    public Texture2D temple1x1Icon;
    public Texture2D temple2x2Icon;
    public Texture2D temple3x3Icon;
    public Texture2D tentIcon;
    public Texture2D tentManorIcon;
    public Texture2D tentMidClassIcon;
    public Texture2D tower1x1Icon;
    public Texture2D tower2x2Icon;
    public Texture2D tower3x3Icon;
    public Texture2D townHall1x1Icon;
    public Texture2D townHall2x2Icon;
    public Texture2D townHall3x3Icon;
    public Texture2D trainingYardIcon;
    public Texture2D trashHeapIcon;
    public Texture2D treetopIcon;
    public Texture2D treetopManorIcon;
    public Texture2D treetopMidClassIcon;
    public Texture2D warehouseIcon;
    public Texture2D waterHorizontalIcon;
    public Texture2D waterVerticalIcon;
    public Texture2D woodWallIcon;

    /// <summary>
    /// Icon name for the seat's origin tile. getGovernment chooses it together with governmentSize.
    /// </summary>
    string townGovernmentBuildingIcon = string.Empty;
    /// <summary>
    /// Wall icon name. getWallType sets it only when a wall is chosen; with no wall it keeps its
    /// last value, which is never drawn because no ring is laid.
    /// </summary>
    string wallIcon = string.Empty;
    /// <summary>
    /// Residence icon name set by getArcitecture. The residence pass puts it on every house, and
    /// the class passes swap it for the matching middle-class or manor icon.
    /// </summary>
    string archIcon = string.Empty;
    /// <summary>
    /// True only when getWaterSource rolls a river; then one full line of the grid becomes River
    /// tiles.
    /// </summary>
    bool isRiver = false;
    /// <summary>
    /// isPit and isMoat decide what fills the outer ring when isWall is true. getWallType never
    /// sets both to true.
    /// </summary>
    bool isPit = false;
    bool isMoat = false;
    bool isWall = false;

    /// <summary>
    /// Side length in tiles of the square seat footprint: 1, 2 or 3, set by getGovernment.
    /// </summary>
    int governmentSize = 0;
    /// <summary>
    /// Running head counts per race, filled by the residence pass. GenerateTown sets them back to 0
    /// at its start, so each town counts only its own people.
    /// </summary>
    int elfPopCount = 0;
    int humanPopCount = 0;
    int dwarfPopCount = 0;
    int halflingPopCount = 0;
    int gnomePopCount = 0;
    int halfElfPopCount = 0;
    int halfOrcPopCount = 0;
    int dragonkinPopCount = 0;
    int tieflingPopCount = 0;

    /// <summary>
    /// Officers per race: the race's population divided by a divisor of 80 to 110, then rounded.
    /// They are set only when the town has a force. Otherwise they keep older numbers, which are
    /// then not shown.
    /// </summary>
    int elfLawCount = 0;
    int humanLawCount = 0;
    int dwarfLawCount = 0;
    int halflingLawCount = 0;
    int gnomeLawCount = 0;
    int halfElfLawCount = 0;
    int halfOrcLawCount = 0;
    int dragonkinLawCount = 0;
    int tieflingLawCount = 0;

    /// <summary>
    /// Hides every pop-up panel, both bounty posters and the town camera, so the screen starts on
    /// the plain result view.
    /// </summary>
    void Start()
    {
        bountyBoardUI.SetActive(false);
        npcDisplay.SetActive(false);
        customMerchantDisplay.SetActive(false);
        customBountyDisplay.SetActive(false);
        customQuestDisplay.SetActive(false);
        customEstablishmentDisplay.SetActive(false);
        customEnvironmentDisplay.SetActive(false);
        customTownDisplay.SetActive(false);
        bountyBoardShareUI.SetActive(false);
        townCamera.SetActive(false);
    }

    /// <summary>
    /// Runs the generator named by Managers.Player.GetActiveGenerator() with random choices. A name
    /// outside the seven cases does nothing, and nothing runs at all while the custom NPC panel is
    /// open.
    /// </summary>
    public void OnGenerateRandomButtonPress()
    {
        if (!npcDisplay.activeSelf)
        {
            // Fetched once. The bounty case reuses this variable for each poster field in turn.
            Text textDisplayTextComponent = textDisplay.GetComponent<Text>();

            switch (Managers.Player.GetActiveGenerator())
            {
                case "NPC":
                    audioControllerScript.PlayWritingSoundPortrait();
                    // The active world's pantheon and setting are passed through; the remaining
                    // arguments are "Random", so the manager picks them.
                    Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random");
                    textDisplayTextComponent.text = Managers.NPC.GetNPC();
                    mainTextDisplay.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
                    break;
                case "Merchant":
                    audioControllerScript.PlayWritingSoundPortrait();
                    Managers.Merchant.GenerateMerchant(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random");
                    textDisplayTextComponent.text = Managers.Merchant.GetMerchant();
                    mainTextDisplay.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
                    break;
                case "Establishment":
                    audioControllerScript.PlayWritingSoundPortrait();
                    // Establishment takes one more argument than NPC and merchant. The last one,
                    // the type, is "Random" here; the custom path takes it from the type group.
                    Managers.Establishment.GenerateEstablishment(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random", "Random");
                    textDisplayTextComponent.text = Managers.Establishment.GetEstablishment();
                    mainTextDisplay.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
                    break;
                case "Environment":
                    audioControllerScript.PlayWritingSoundPortrait();
                    // The environment panel is switched on only around the call that reads its
                    // five groups, and switched off again within this same method. The random
                    // result therefore uses whatever choices that panel last held, rather than
                    // rolled ones.
                    customEnvironmentDisplay.SetActive(true);
                    Managers.Environment.GenerateEnvironment(customEnvironmentSeasonToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentClockToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentClimateToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentTerrainToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentTempTypeToggleGroup.GetActive().GetComponentInChildren<Text>().text);
                    textDisplayTextComponent.text = Managers.Environment.GetEnvironment();
                    customEnvironmentDisplay.SetActive(false);
                    mainTextDisplay.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
                    break;
                case "Side Quest":
                    audioControllerScript.PlayWritingSoundPortrait();
                    // Quest type "Random"; the custom path passes the chosen type instead.
                    Managers.Quest.GenerateQuest("Random");
                    textDisplayTextComponent.text = Managers.Quest.GetQuest();
                    mainTextDisplay.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
                    break;
                case "Bounty Board":
                    audioControllerScript.PlayWritingSoundPortrait();
                    // Both posters are turned on here. The main poster stays visible; the share
                    // poster is turned off again at the end of this case.
                    bountyBoardUI.SetActive(true);
                    bountyBoardShareUI.SetActive(true);
                    // Condition, race and gender are all "Random". The Get calls below read the
                    // result of this one generation, so they must come after it.
                    Managers.BountyBoard.GenerateBountyBoard("Random", "Random", "Random");
                    textDisplayTextComponent = bountyConditionText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalCondition();
                    textDisplayTextComponent = bountyNameText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalName();
                    textDisplayTextComponent = bountyWantedForText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalCrime();
                    textDisplayTextComponent = bountyDescriptionText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalDescription();
                    textDisplayTextComponent = bountyTurnInText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalReturnTo();
                    // The picture is a Sprite from the bounty manager, assigned directly to the
                    // Image. Both posters receive the same sprite.
                    bountyPicHolder.GetComponent<Image>().sprite = Managers.BountyBoard.GetBountyPic();
                    textDisplayTextComponent = bountyShareConditionText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalCondition();
                    textDisplayTextComponent = bountyShareNameText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalName();
                    textDisplayTextComponent = bountyShareWantedForText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalCrime();
                    textDisplayTextComponent = bountyShareDescriptionText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalDescription();
                    textDisplayTextComponent = bountyShareTurnInText.GetComponent<Text>();
                    textDisplayTextComponent.text = Managers.BountyBoard.GetFinalReturnTo();
                    bountySharePicHolder.GetComponent<Image>().sprite = Managers.BountyBoard.GetBountyPic();
                    bountyBoardShareUI.SetActive(false);
                    break;
                // Towns use the landscape writing sound and go through the same entry point as the
                // custom town button. With the custom panel closed, that path rolls both size and
                // race.
                case "Town":
                    audioControllerScript.PlayWritingSoundLandscape();
                    OnGenerateCustomTownButtonPress();
                    break;
            }
        }
    }

    /// <summary>
    /// Builds a race pool from the ticked NPC toggles, picks one race uniformly, and generates an
    /// NPC with that race and the chosen gender. It then closes the panel.
    /// </summary>
    public void OnCustomNPCGenerateButtonPressed()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundPortrait();

        Text textDisplayTextComponent = textDisplay.GetComponent<Text>();

        int tickedCount = 0;

        // This order fixes each race's index in the pool. It does not bias the pick, since the
        // index is drawn uniformly.
        Toggle[] toggles = new Toggle[] { humanToggle, halfelfToggle, halforcToggle, highelfToggle, woodelfToggle, darkelfToggle, hilldwarfToggle, mountainDwarfToggle, rockGnomeToggle, forestGnomeToggle, stoutHalflingToggle, lightfootHalflingToggle, tieflingToggle, dragonbornToggle };
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
            {
                tickedCount++;
            }
        }

        // Second pass packs the ticked toggles into an exact-size array. With none ticked, every
        // race is in the pool.
        Toggle[] racePool = tickedCount == 0 ? toggles : new Toggle[tickedCount];
        int poolIndex = 0;
        // When tickedCount is 0, racePool is the toggles array itself. This loop then finds no
        // ticked toggle, so it writes nothing and leaves the array intact. Otherwise poolIndex
        // ends equal to tickedCount. Example: Human and Tiefling ticked gives a pool of length 2
        // holding those two toggles.
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
            {
                racePool[poolIndex] = toggles[i];
                poolIndex++;
            }
        }

        // Random.Range with int bounds excludes the upper bound, so the index runs from 0 to
        // racePool.Length - 1. Example: a pool of 3 draws 0, 1 or 2.
        Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), racePool[UnityEngine.Random.Range(0, racePool.Length)].GetComponentInChildren<Text>().text, npcGenderToggleGroup.GetActive().GetComponentInChildren<Text>().text);
        textDisplayTextComponent.text = Managers.NPC.GetNPC();
        // Closing this panel also re-enables the random button, which does nothing while this
        // panel is active.
        npcDisplay.SetActive(false);
        generateButton.SetActive(true);
    }

    /// <summary>
    /// Same ticked-race pool as the NPC path, using the merchant panel's toggles; none ticked is
    /// every race.
    /// </summary>
    public void OnCustomMerchantGenerateButtonPressed()
    {
        // Uses the merchant panel's toggles and gender group; otherwise the flow matches the NPC
        // handler above.
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundPortrait();

        Text textDisplayTextComponent = textDisplay.GetComponent<Text>();

        int tickedCount = 0;

        Toggle[] toggles = new Toggle[] { customMerchantHumanToggle, customMerchantHalfElfToggle, customMerchantHalfOrcToggle, customMerchantHighElfToggle, customMerchantWoodElfToggle, customMerchantDarkElfToggle, customMerchantHillDwarfToggle, customMerchantMountainDwarfToggle, customMerchantRockGnomeToggle, customMerchantForestGnomeToggle, customMerchantStoutHalflingToggle, customMerchantLightfootHalflingToggle, customMerchantTieflingToggle, customMerchantDragonbornToggle };
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
            {
                tickedCount++;
            }
        }

        Toggle[] racePool = tickedCount == 0 ? toggles : new Toggle[tickedCount];
        int poolIndex = 0;
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
            {
                racePool[poolIndex] = toggles[i];
                poolIndex++;
            }
        }

        // Same call shape as the random merchant path, but with the drawn race label and the
        // merchant panel's gender label.
        Managers.Merchant.GenerateMerchant(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), racePool[UnityEngine.Random.Range(0, racePool.Length)].GetComponentInChildren<Text>().text, customMerchantGenderToggleGroup.GetActive().GetComponentInChildren<Text>().text);
        textDisplayTextComponent.text = Managers.Merchant.GetMerchant();
        // Only the panel is closed; generateButton is left as it is.
        customMerchantDisplay.SetActive(false);
    }

    /// <summary>
    /// Draws a race from the ticked bounty toggles in the same way as the NPC path, then generates
    /// a bounty with the chosen condition and gender.
    /// </summary>
    public void OnCustomBountyGenerateButtonPressed()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundPortrait();

        int tickedCount = 0;

        Toggle[] toggles = new Toggle[] { customBountyHumanToggle, customBountyHalfElfToggle, customBountyHalfOrcToggle, customBountyHighElfToggle, customBountyWoodElfToggle, customBountyDarkElfToggle, customBountyHillDwarfToggle, customBountyMountainDwarfToggle, customBountyRockGnomeToggle, customBountyForestGnomeToggle, customBountyStoutHalflingToggle, customBountyLightfootHalflingToggle, customBountyTieflingToggle, customBountyDragonbornToggle };
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
            {
                tickedCount++;
            }
        }

        Toggle[] racePool = tickedCount == 0 ? toggles : new Toggle[tickedCount];
        int poolIndex = 0;
        for (int i = 0; i < toggles.Length; i++)
        {
            if (toggles[i].isOn)
            {
                racePool[poolIndex] = toggles[i];
                poolIndex++;
            }
        }

        // Argument order is condition, race, gender: the same order the random path fills with
        // "Random".
        Managers.BountyBoard.GenerateBountyBoard(customBountyConditionToggleGroup.GetActive().GetComponentInChildren<Text>().text, racePool[UnityEngine.Random.Range(0, racePool.Length)].GetComponentInChildren<Text>().text, customBountyGenderToggleGroup.GetActive().GetComponentInChildren<Text>().text);

        // Only the on-screen poster is refreshed here. The share copy keeps whatever was written
        // by the last random bounty. The poster is hidden until something is generated.
        bountyBoardUI.SetActive(true);
        Text textDisplayTextComponent = bountyConditionText.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.BountyBoard.GetFinalCondition();
        textDisplayTextComponent = bountyNameText.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.BountyBoard.GetFinalName();
        textDisplayTextComponent = bountyWantedForText.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.BountyBoard.GetFinalCrime();
        textDisplayTextComponent = bountyDescriptionText.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.BountyBoard.GetFinalDescription();
        textDisplayTextComponent= bountyTurnInText.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.BountyBoard.GetFinalReturnTo();
        // The poster picture comes from the same generation as the text fields above.
        bountyPicHolder.GetComponent<Image>().sprite = Managers.BountyBoard.GetBountyPic();

        customBountyDisplay.SetActive(false);
    }

    /// <summary>
    /// Generates a quest of the type chosen in the panel and shows it in the main text.
    /// </summary>
    public void OnCustomQuestGenerateButtonPressed()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundPortrait();

        Managers.Quest.GenerateQuest(customQuestTypeToggleGroup.GetActive().GetComponentInChildren<Text>().text);

        Text textDisplayTextComponent = textDisplay.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.Quest.GetQuest();
        customQuestDisplay.SetActive(false);
    }

    /// <summary>
    /// Generates an establishment of the chosen type. Pantheon and setting come from the active
    /// world; every other choice stays "Random".
    /// </summary>
    public void OnCustomEstablishmentGenerateButtonPressed()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundPortrait();

        Managers.Establishment.GenerateEstablishment(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random", customEstablishmentTypeToggleGroup.GetActive().GetComponentInChildren<Text>().text);

        Text textDisplayTextComponent = textDisplay.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.Establishment.GetEstablishment();
        customEstablishmentDisplay.SetActive(false);
    }

    /// <summary>
    /// Same call as the random Environment path. Here the panel is already open, because the user
    /// opened it to make the choices.
    /// </summary>
    public void OnCustomEnvironmentGenerateButtonPressed()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundPortrait();

        Managers.Environment.GenerateEnvironment(customEnvironmentSeasonToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentClockToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentClimateToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentTerrainToggleGroup.GetActive().GetComponentInChildren<Text>().text, customEnvironmentTempTypeToggleGroup.GetActive().GetComponentInChildren<Text>().text);

        Text textDisplayTextComponent = textDisplay.GetComponent<Text>();
        textDisplayTextComponent.text = Managers.Environment.GetEnvironment();
        customEnvironmentDisplay.SetActive(false);
    }

    /// <summary>
    /// Opens the custom panel that matches the active generator. An unknown name opens nothing, and
    /// no other panel is closed first.
    /// </summary>
    public void OnCustomButtonPressed()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        switch (Managers.Player.GetActiveGenerator())
        {
            case "NPC": npcDisplay.SetActive(true); break;
            case "Merchant": customMerchantDisplay.SetActive(true); break;
            case "Bounty Board": customBountyDisplay.SetActive(true); break;
            case "Side Quest": customQuestDisplay.SetActive(true); break;
            case "Establishment": customEstablishmentDisplay.SetActive(true); break;
            case "Environment": customEnvironmentDisplay.SetActive(true); break;
            case "Town": customTownDisplay.SetActive(true); break;
        }
    }

    /// <summary>
    /// Closes every custom panel at once, whichever one is open.
    /// </summary>
    public void OnCustomDisplayCloseButtonPress()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        npcDisplay.SetActive(false);
        customMerchantDisplay.SetActive(false);
        customBountyDisplay.SetActive(false);
        customQuestDisplay.SetActive(false);
        customEstablishmentDisplay.SetActive(false);
        customEnvironmentDisplay.SetActive(false);
        customTownDisplay.SetActive(false);
    }

    /// <summary>
    /// Ticks every race toggle on the NPC, merchant and bounty panels, so all three panels end with
    /// the same full selection.
    /// </summary>
    public void OnSelectAllNPCRacesButtonPressed()
    {
        humanToggle.isOn = true;
        halfelfToggle.isOn = true;
        halforcToggle.isOn = true;
        highelfToggle.isOn = true;
        woodelfToggle.isOn = true;
        darkelfToggle.isOn = true;
        hilldwarfToggle.isOn = true;
        mountainDwarfToggle.isOn = true;
        rockGnomeToggle.isOn = true;
        forestGnomeToggle.isOn = true;
        stoutHalflingToggle.isOn = true;
        lightfootHalflingToggle.isOn = true;
        tieflingToggle.isOn = true;
        dragonbornToggle.isOn = true;
        customMerchantHumanToggle.isOn = true;
        customMerchantHalfElfToggle.isOn = true;
        customMerchantHalfOrcToggle.isOn = true;
        customMerchantHighElfToggle.isOn = true;
        customMerchantWoodElfToggle.isOn = true;
        customMerchantDarkElfToggle.isOn = true;
        customMerchantHillDwarfToggle.isOn = true;
        customMerchantMountainDwarfToggle.isOn = true;
        customMerchantRockGnomeToggle.isOn = true;
        customMerchantForestGnomeToggle.isOn = true;
        customMerchantRockGnomeToggle.isOn = true;
        customMerchantLightfootHalflingToggle.isOn = true;
        customMerchantTieflingToggle.isOn = true;
        customMerchantDragonbornToggle.isOn = true;
        customMerchantStoutHalflingToggle.isOn = true;
        customBountyHumanToggle.isOn = true;
        customBountyHalfElfToggle.isOn = true;
        customBountyHalfOrcToggle.isOn = true;
        customBountyHighElfToggle.isOn = true;
        customBountyWoodElfToggle.isOn = true;
        customBountyDarkElfToggle.isOn = true;
        customBountyHillDwarfToggle.isOn = true;
        customBountyMountainDwarfToggle.isOn = true;
        customBountyRockGnomeToggle.isOn = true;
        customBountyForestGnomeToggle.isOn = true;
        customBountyRockGnomeToggle.isOn = true;
        customBountyLightfootHalflingToggle.isOn = true;
        customBountyTieflingToggle.isOn = true;
        customBountyDragonbornToggle.isOn = true;
        customBountyStoutHalflingToggle.isOn = true;
    }

    /// <summary>
    /// Unticks every race toggle on the three panels. The custom handlers treat an empty selection
    /// as all fourteen races, so the pick afterwards behaves the same as after select all.
    /// </summary>
    public void OnSelectNoneNPCRacesButtonPressed()
    {
        humanToggle.isOn = false;
        halfelfToggle.isOn = false;
        halforcToggle.isOn = false;
        highelfToggle.isOn = false;
        woodelfToggle.isOn = false;
        darkelfToggle.isOn = false;
        hilldwarfToggle.isOn = false;
        mountainDwarfToggle.isOn = false;
        rockGnomeToggle.isOn = false;
        forestGnomeToggle.isOn = false;
        stoutHalflingToggle.isOn = false;
        lightfootHalflingToggle.isOn = false;
        tieflingToggle.isOn = false;
        dragonbornToggle.isOn = false;
        customMerchantHumanToggle.isOn = false;
        customMerchantHalfElfToggle.isOn = false;
        customMerchantHalfOrcToggle.isOn = false;
        customMerchantHighElfToggle.isOn = false;
        customMerchantWoodElfToggle.isOn = false;
        customMerchantDarkElfToggle.isOn = false;
        customMerchantHillDwarfToggle.isOn = false;
        customMerchantMountainDwarfToggle.isOn = false;
        customMerchantRockGnomeToggle.isOn = false;
        customMerchantForestGnomeToggle.isOn = false;
        customMerchantRockGnomeToggle.isOn = false;
        customMerchantLightfootHalflingToggle.isOn = false;
        customMerchantTieflingToggle.isOn = false;
        customMerchantDragonbornToggle.isOn = false;
        customMerchantStoutHalflingToggle.isOn = false;
        customBountyHumanToggle.isOn = false;
        customBountyHalfElfToggle.isOn = false;
        customBountyHalfOrcToggle.isOn = false;
        customBountyHighElfToggle.isOn = false;
        customBountyWoodElfToggle.isOn = false;
        customBountyDarkElfToggle.isOn = false;
        customBountyHillDwarfToggle.isOn = false;
        customBountyMountainDwarfToggle.isOn = false;
        customBountyRockGnomeToggle.isOn = false;
        customBountyForestGnomeToggle.isOn = false;
        customBountyRockGnomeToggle.isOn = false;
        customBountyLightfootHalflingToggle.isOn = false;
        customBountyTieflingToggle.isOn = false;
        customBountyDragonbornToggle.isOn = false;
        customBountyStoutHalflingToggle.isOn = false;
    }

    /// <summary>
    /// Starts a town build unless the custom panel is open with the random-name toggle off and an
    /// empty name field. In that case the press does nothing and the panel stays open. From the
    /// random path the panel is closed, so the build always starts.
    /// </summary>
    public void OnGenerateCustomTownButtonPress()
    {
        audioControllerScript.PlayMainMenuPaperFlipSound();
        audioControllerScript.PlayWritingSoundLandscape();

        if (randomTownNameToggle.isOn || !townNameInputField.text.Equals(string.Empty) || !customTownDisplay.activeSelf) {
            generateButton.SetActive(true);

            // The button's child image gets a new sprite covering all of blankIcon, with its pivot
            // at the centre, before the build begins.
            townButton.transform.GetChild(0).GetComponent<Image>().sprite = Sprite.Create(blankIcon, new Rect(0, 0, blankIcon.width, blankIcon.height), new Vector2(0.5f, 0.5f));

            // Runs as a coroutine so GenerateTown can yield frames, letting "Generating..." appear
            // before the grid work starts.
            StartCoroutine(GenerateTown());
        }
    }

    /// <summary>
    /// Builds one town over a few frames. The passes run in this order: roll size and majority
    /// race, then create the grid, lay walls with a pit or moat, add a river, main roads and a road
    /// grid, and place the government seat. After that come road end and junction icons, buildings
    /// on every remaining Grass tile, middle-class and manor squares around the seat, then police
    /// and gate guards. Finally it writes the description, paints the map texture and sets the
    /// title. Tile labels are the per-tile text; icon names select textures.
    /// </summary>
    private IEnumerator GenerateTown()
    {
        elfPopCount = humanPopCount = dwarfPopCount = halflingPopCount = gnomePopCount = halfElfPopCount = halfOrcPopCount = dragonkinPopCount = tieflingPopCount = 0;
        // The yield right after this lets one frame draw "Generating..." before the next stretch
        // of work, which runs until the grid exists.
        townTitleDisplay.GetComponent<Text>().text = "Generating...";
        yield return null;
        townTileDisplay.GetComponent<Text>().text = string.Empty;

        // Both seeds run from 1 to 100. They are drawn even when the panel fixes size and race.
        int sizeSeed = UnityEngine.Random.Range(0, 100) + 1;
        int integrationSeed = UnityEngine.Random.Range(0, 100) + 1;

        // Stays 1 by 1 if the size label matches none of the three names below.
        int sizeWidth = 1;
        int sizeHeight = 1;

        string townSize = string.Empty;
        string townIntegration = string.Empty;
        int x = 0;
        int y = 0;

        // A closed panel means the random path, so both choices are rolled.
        if (!customTownDisplay.activeSelf)
        {
            townSize = "Random";
            townIntegration = "Random";
        }
        else
        {
            townSize = townSizeToggleGroup.GetActive().GetComponentInChildren<Text>().text;
            townIntegration = townRaceToggleGroup.GetActive().GetComponentInChildren<Text>().text;
            // Hidden once its two choices have been read.
            customTownDisplay.SetActive(false);
        }

        if (townSize.Equals("Random"))
        {
            // 1 to 65 gives Village, 66 to 95 Town, and 96 to 100 City: 65, 30 and 5 percent.
            if (sizeSeed <= 65)
            {
                townSize = "Village";
            }
            else if (sizeSeed <= 95)
            {
                townSize = "Town";
            }
            else if (sizeSeed <= 100)
            {
                townSize = "City";
            }
        }
        if (townSize.Equals("Village"))
        {
            // Range(0, 13) returns 0 to 12, so a village is 15 to 27 tiles on a side. Towns get 35
            // to 65 and cities 72 to 123. Width and height are always equal.
            sizeWidth = UnityEngine.Random.Range(0, 13) + 15;
            sizeHeight = sizeWidth;
        }
        if (townSize.Equals("Town"))
        {
            sizeWidth = UnityEngine.Random.Range(0, 31) + 35;
            sizeHeight = sizeWidth;
        }
        if (townSize.Equals("City"))
        {
            sizeWidth = UnityEngine.Random.Range(0, 52) + 72;
            sizeHeight = sizeWidth;
        }

        if (townIntegration.Equals("Random"))
        {
            // Bands on 1 to 100: Human 1-30, Elven 31-50, Dwarvish 51-70, Halfling 71-80, Gnomish
            // 81-90, Orcish 91-100.
            if (integrationSeed <= 30)
            {
                townIntegration = "Human";
            }
            else if (integrationSeed <= 50)
            {
                townIntegration = "Elven";
            }
            else if (integrationSeed <= 70)
            {
                townIntegration = "Dwarvish";
            }
            else if (integrationSeed <= 80)
            {
                townIntegration = "Halfling";
            }
            else if (integrationSeed <= 90)
            {
                townIntegration = "Gnomish";
            }
            else
            {
                townIntegration = "Orcish";
            }
        }

        // Every later pass reads the side length from Managers.Town.GetTownIcons().GetLength(0)
        // rather than from sizeWidth, and uses it for both axes.
        Managers.Town.CreateTown(sizeWidth, sizeHeight);
        yield return null;

        // Cleared here; getWaterSource sets it again before any river is drawn.
        isRiver = false;
        string townText = string.Empty;

        // Must be set before getGovernment, which reads it to size the seat.
        townSizePublic = townSize;

        // Turns single-word toggle labels into the adjectives that the random roll gives and the
        // helpers compare (Dwarvish, not Dwarven); rolled values pass through unchanged.
        switch (townIntegration)
        {
            case "Elf": townIntegrationPublic = "Elven"; townIntegration = "Elven"; break;
            case "Human": townIntegrationPublic = "Human"; townIntegration = "Human"; break;
            case "Dwarf": townIntegrationPublic = "Dwarvish"; townIntegration = "Dwarvish"; break;
            case "Halfling": townIntegrationPublic = "Halfling"; townIntegration = "Halfling"; break;
            case "Gnome": townIntegrationPublic = "Gnomish"; townIntegration = "Gnomish"; break;
            case "Orc": townIntegrationPublic = "Orcish"; townIntegration = "Orcish"; break;
        }

        // After this, the field and the local hold the same value, so getArcitecture,
        // getCitizenRace and getWallType all see one spelling. A label the switch does not list
        // passes through unchanged and matches none of their tables.
        townIntegrationPublic = townIntegration;

        // Reads townIntegrationPublic and also sets archIcon for the residence pass. Example: a
        // Dwarvish roll of 40 gives "Adobe" with houseIcon.
        string townArcitecture = getArcitecture();

        // Besides returning the phrase, it sets isWall, isPit, isMoat, wallType and wallIcon,
        // which the ring drawing just below reads.
        string wallText = getWallType(townIntegration);

        // With a pit or moat, the outermost ring is the ditch and the wall sits one tile in.
        // Without one, the wall is the outermost ring. Example: on a 15-tile side with a pit,
        // indices 0 and 14 are Pit and indices 1 and 13 carry the wall.
        if (isWall)
        {
            if (isPit)
            {
                // Each ring is drawn as four lines: first index fixed at 0, then at the last
                // index, then second index fixed at 0 and at the last index. Here the corners are
                // written twice with the same value.
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(0, y, "Pit");
                    Managers.Town.SetTownIcon(0, y, "pitIcon");
                }
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(Managers.Town.GetTownIcons().GetLength(0) - 1, y, "Pit");
                    Managers.Town.SetTownIcon(Managers.Town.GetTownIcons().GetLength(0) - 1, y, "pitIcon");
                }
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, 0, "Pit");
                    Managers.Town.SetTownIcon(x, 0, "pitIcon");
                }
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, Managers.Town.GetTownIcons().GetLength(0) - 1, "Pit");
                    Managers.Town.SetTownIcon(x, Managers.Town.GetTownIcons().GetLength(0) - 1, "pitIcon");
                }
                // Inner wall lines run from 1 to side - 2, so they stop where they meet the ditch
                // ring.
                for (y = 1; y < Managers.Town.GetTownIcons().GetLength(0) - 1; y++)
                {
                    Managers.Town.SetTownTile(1, y, wallType);
                    Managers.Town.SetTownIcon(1, y, wallIcon);
                }
                for (y = 1; y < Managers.Town.GetTownIcons().GetLength(0) - 1; y++)
                {
                    Managers.Town.SetTownTile(Managers.Town.GetTownIcons().GetLength(0) - 2, y, wallType);
                    Managers.Town.SetTownIcon(Managers.Town.GetTownIcons().GetLength(0) - 2, y, wallIcon);
                }
                for (x = 1; x < Managers.Town.GetTownIcons().GetLength(0) - 1; x++)
                {
                    Managers.Town.SetTownTile(x, 1, wallType);
                    Managers.Town.SetTownIcon(x, 1, wallIcon);
                }
                for (x = 1; x < Managers.Town.GetTownIcons().GetLength(0) - 1; x++)
                {
                    Managers.Town.SetTownTile(x, Managers.Town.GetTownIcons().GetLength(0) - 2, wallType);
                    Managers.Town.SetTownIcon(x, Managers.Town.GetTownIcons().GetLength(0) - 2, wallIcon);
                }
            }
            // Lines with the first index fixed get waterVerticalIcon; lines with the second index
            // fixed get waterHorizontalIcon. Corners are written first by the former and then by
            // the latter, so all four corner tiles end with waterHorizontalIcon.
            if (isMoat)
            {
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(0, y, "Moat");
                    Managers.Town.SetTownIcon(0, y, "waterVerticalIcon");
                }
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(Managers.Town.GetTownIcons().GetLength(0) - 1, y, "Moat");
                    Managers.Town.SetTownIcon(Managers.Town.GetTownIcons().GetLength(0) - 1, y, "waterVerticalIcon");
                }
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, 0, "Moat");
                    Managers.Town.SetTownIcon(x, 0, "waterHorizontalIcon");
                }
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, Managers.Town.GetTownIcons().GetLength(0) - 1, "Moat");
                    Managers.Town.SetTownIcon(x, Managers.Town.GetTownIcons().GetLength(0) - 1, "waterHorizontalIcon");
                }
                for (y = 1; y < Managers.Town.GetTownIcons().GetLength(0) - 1; y++)
                {
                    Managers.Town.SetTownTile(1, y, wallType);
                    Managers.Town.SetTownIcon(1, y, wallIcon);
                }
                for (y = 1; y < Managers.Town.GetTownIcons().GetLength(0) - 1; y++)
                {
                    Managers.Town.SetTownTile(Managers.Town.GetTownIcons().GetLength(0) - 2, y, wallType);
                    Managers.Town.SetTownIcon(Managers.Town.GetTownIcons().GetLength(0) - 2, y, wallIcon);
                }
                for (x = 1; x < Managers.Town.GetTownIcons().GetLength(0) - 1; x++)
                {
                    Managers.Town.SetTownTile(x, 1, wallType);
                    Managers.Town.SetTownIcon(x, 1, wallIcon);
                }
                for (x = 1; x < Managers.Town.GetTownIcons().GetLength(0) - 1; x++)
                {
                    Managers.Town.SetTownTile(x, Managers.Town.GetTownIcons().GetLength(0) - 2, wallType);
                    Managers.Town.SetTownIcon(x, Managers.Town.GetTownIcons().GetLength(0) - 2, wallIcon);
                }
            }
            // No ditch, so the wall takes the outermost ring directly.
            if (!isMoat && !isPit)
            {
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(0, y, wallType);
                    Managers.Town.SetTownIcon(0, y, wallIcon);
                }
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(Managers.Town.GetTownIcons().GetLength(0) - 1, y, wallType);
                    Managers.Town.SetTownIcon(Managers.Town.GetTownIcons().GetLength(0) - 1, y, wallIcon);
                }
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, 0, wallType);
                    Managers.Town.SetTownIcon(x, 0, wallIcon);
                }
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, Managers.Town.GetTownIcons().GetLength(0) - 1, wallType);
                    Managers.Town.SetTownIcon(x, Managers.Town.GetTownIcons().GetLength(0) - 1, wallIcon);
                }
            }
        }

        // Rolled after the walls, so a river drawn next overwrites wall, pit or moat tiles where
        // it crosses them.
        string waterText = getWaterSource();

        // riverLoc falls in the middle half of the grid: side/4 plus 0 to side/2 - 1. Example:
        // side 20 gives 5 plus 0..9, so 5 to 14. It is computed even without a river, and the main
        // roads still step away from it.
        int riverLoc = (Managers.Town.GetTownIcons().GetLength(0) / 4) + (UnityEngine.Random.Range(0, Managers.Town.GetTownIcons().GetLength(0) / 2));
        if (isRiver)
        {
            // Coin flip: the river fills either the whole line whose first index is riverLoc or
            // the whole line whose second index is riverLoc.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    Managers.Town.SetTownTile(riverLoc, y, "River");
                    Managers.Town.SetTownIcon(riverLoc, y, "waterVerticalIcon");
                }
            }
            else
            {
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    Managers.Town.SetTownTile(x, riverLoc, "River");
                    Managers.Town.SetTownIcon(x, riverLoc, "waterHorizontalIcon");
                }
            }
        }
        int mainRoadCount = 0;
        int mainRoadLoc1 = 0;
        int mainRoadLoc2 = 0;
        int mainRoadHorizontal = 0;
        int mainRoadVertical = 0;

        int riverCount = 0;

        // One or two main roads, plus one more in a city, so 1 to 3 in all.
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            mainRoadCount = 1;
        }
        else
        {
            mainRoadCount = 2;
        }

        if (townSize.Equals("City"))
        {
            mainRoadCount++;
        }

        // Each main road picks a fresh line in the same middle-half band as the river. The roads
        // keep their own count, as a horizontal road's tiles are walked with x.
        for (int mainRoadNumber = 0; mainRoadNumber < mainRoadCount; mainRoadNumber++)
        {
            // Both positions are rolled each time, though a road uses only the one for its
            // direction.
            mainRoadLoc1 = (Managers.Town.GetTownIcons().GetLength(0) / 4) + (UnityEngine.Random.Range(0, Managers.Town.GetTownIcons().GetLength(0) / 2));
            mainRoadLoc2 = (Managers.Town.GetTownIcons().GetLength(0) / 4) + (UnityEngine.Random.Range(0, Managers.Town.GetTownIcons().GetLength(0) / 2));
            // A position equal to riverLoc moves one step either way, so a main road never lies on
            // the river's line, whichever way the river runs.
            if (mainRoadLoc1 == riverLoc)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    mainRoadLoc1++;
                }
                else
                {
                    mainRoadLoc1--;
                }
            }
            if (mainRoadLoc2 == riverLoc)
            {
                if (UnityEngine.Random.Range(0, 2) == 0)
                {
                    mainRoadLoc2++;
                }
                else
                {
                    mainRoadLoc2--;
                }
            }
            // Coin flip: the road fills either the line with first index mainRoadLoc1 or the line
            // with second index mainRoadLoc2.
            if (UnityEngine.Random.Range(0, 2) == 0)
            {
                mainRoadVertical++;
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    // Ditch and river tiles become Bridge, wall tiles become Gate, and every other
                    // tile becomes Road, including tiles an earlier main road already set.
                    // Example: on a 15-tile side with a moat, a road at first index 7 gets Bridge
                    // at second indices 0 and 14, Gate at 1 and 13, and Road in between.
                    if (Managers.Town.GetTownTile(mainRoadLoc1, y).Equals("Pit") || Managers.Town.GetTownTile(mainRoadLoc1, y).Equals("Moat") || Managers.Town.GetTownTile(mainRoadLoc1, y).Equals("River"))
                    {
                        Managers.Town.SetTownTile(mainRoadLoc1, y, "Bridge");
                        Managers.Town.SetTownIcon(mainRoadLoc1, y, "bridgeVerticalIcon");

                    }
                    else if (Managers.Town.GetTownTile(mainRoadLoc1, y).Equals(wallType))
                    {
                        Managers.Town.SetTownTile(mainRoadLoc1, y, "Gate");
                        Managers.Town.SetTownIcon(mainRoadLoc1, y, "gateIcon");
                    }
                    else
                    {
                        Managers.Town.SetTownTile(mainRoadLoc1, y, "Road");
                        Managers.Town.SetTownIcon(mainRoadLoc1, y, "roadVerticalIcon");
                    }
                }
            }
            else
            {
                mainRoadHorizontal++;
                for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
                {
                    if (Managers.Town.GetTownTile(x, mainRoadLoc2).Equals("Pit") || Managers.Town.GetTownTile(x, mainRoadLoc2).Equals("Moat") || Managers.Town.GetTownTile(x, mainRoadLoc2).Equals("River"))
                    {
                        Managers.Town.SetTownTile(x, mainRoadLoc2, "Bridge");
                        Managers.Town.SetTownIcon(x, mainRoadLoc2, "bridgeHorizontalIcon");
                    }
                    else if (Managers.Town.GetTownTile(x, mainRoadLoc2).Equals(wallType))
                    {
                        Managers.Town.SetTownTile(x, mainRoadLoc2, "Gate");
                        Managers.Town.SetTownIcon(x, mainRoadLoc2, "gateIcon");
                    }
                    else
                    {
                        Managers.Town.SetTownTile(x, mainRoadLoc2, "Road");
                        Managers.Town.SetTownIcon(x, mainRoadLoc2, "roadHorizontalIcon");
                    }
                }
            }
        }

        // The road grid starts from mainRoadLoc1 of the last main road drawn. One direction gets
        // lines every 3 tiles and the other every 6 to 12, so the blocks are long and narrow.
        int roadShiftMain1 = mainRoadLoc1;
        int blockLengthVertical = 0;
        int blockLengthHorizontal = 0;
        if (UnityEngine.Random.Range(0, 2) == 0)
        {
            blockLengthVertical = 3;
            blockLengthHorizontal = UnityEngine.Random.Range(0, 7) + 6;
        }
        else
        {
            blockLengthHorizontal = 3;
            blockLengthVertical = UnityEngine.Random.Range(0, 7) + 6;
        }

        // Lines with the first index fixed, stepping up from mainRoadLoc1 by blockLengthVertical
        // until the line leaves the grid. Only Grass becomes Road and only River becomes Bridge,
        // so walls, gates, ditches and main roads stay as they are.
        while (roadShiftMain1 >= 0 && roadShiftMain1 <= Managers.Town.GetTownIcons().GetLength(0) - 1)
        {
            for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
            {
                if (roadShiftMain1 < 0 || roadShiftMain1 > Managers.Town.GetTownIcons().GetLength(0) - 1)
                {
                    break;
                }
                // Stops this line where the river runs along it, meaning this tile and the next
                // are both River. A line that lies on the river therefore does not become a row of
                // bridges, while a river crossing the line yields one Bridge.
                if (Managers.Town.GetTownTile(roadShiftMain1, y).Equals("River") && Managers.Town.GetTownTile(roadShiftMain1, y + 1).Equals("River"))
                {
                    break;
                }
                if (Managers.Town.GetTownTile(roadShiftMain1, y).Equals("River"))
                {
                    Managers.Town.SetTownTile(roadShiftMain1, y, "Bridge");
                    Managers.Town.SetTownIcon(roadShiftMain1, y, "bridgeVerticalIcon");
                    riverCount++;
                }
                else if (Managers.Town.GetTownTile(roadShiftMain1, y).Equals("Grass"))
                {
                    Managers.Town.SetTownTile(roadShiftMain1, y, "Road");
                    Managers.Town.SetTownIcon(roadShiftMain1, y, "roadVerticalIcon");
                }
            }
            roadShiftMain1 += blockLengthVertical;
        }
        roadShiftMain1 = mainRoadLoc1;
        while (roadShiftMain1 >= 0 && roadShiftMain1 <= Managers.Town.GetTownIcons().GetLength(0) - 1)
        {
            for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
            {
                if (roadShiftMain1 < 0 || roadShiftMain1 > Managers.Town.GetTownIcons().GetLength(0) - 1)
                {
                    break;
                }
                if (Managers.Town.GetTownTile(roadShiftMain1, y).Equals("River") && Managers.Town.GetTownTile(roadShiftMain1, y + 1).Equals("River"))
                {
                    break;
                }
                if (Managers.Town.GetTownTile(roadShiftMain1, y).Equals("River"))
                {
                    Managers.Town.SetTownTile(roadShiftMain1, y, "Bridge");
                    Managers.Town.SetTownIcon(roadShiftMain1, y, "bridgeVerticalIcon");
                    riverCount++;
                }
                else if (Managers.Town.GetTownTile(roadShiftMain1, y).Equals("Grass"))
                {
                    Managers.Town.SetTownTile(roadShiftMain1, y, "Road");
                    Managers.Town.SetTownIcon(roadShiftMain1, y, "roadVerticalIcon");
                }
            }
            roadShiftMain1 -= blockLengthVertical;
        }
        roadShiftMain1 = mainRoadLoc1;
        while (roadShiftMain1 >= 0 && roadShiftMain1 <= Managers.Town.GetTownIcons().GetLength(0) - 1)
        {
            for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
            {
                if (roadShiftMain1 < 0 || roadShiftMain1 > Managers.Town.GetTownIcons().GetLength(0) - 1)
                {
                    break;
                }
                if (Managers.Town.GetTownTile(x, roadShiftMain1).Equals("River") && Managers.Town.GetTownTile(x + 1, roadShiftMain1).Equals("River"))
                {
                    break;
                }
                if (Managers.Town.GetTownTile(x, roadShiftMain1).Equals("River"))
                {
                    Managers.Town.SetTownTile(x, roadShiftMain1, "Bridge");
                    Managers.Town.SetTownIcon(x, roadShiftMain1, "bridgeHorizontalIcon");
                    riverCount++;
                }
                else if (Managers.Town.GetTownTile(x, roadShiftMain1).Equals("Grass"))
                {
                    Managers.Town.SetTownTile(x, roadShiftMain1, "Road");
                    Managers.Town.SetTownIcon(x, roadShiftMain1, "roadHorizontalIcon");
                }
            }
            roadShiftMain1 += blockLengthHorizontal;
        }
        roadShiftMain1 = mainRoadLoc1;
        while (roadShiftMain1 >= 0 && roadShiftMain1 <= Managers.Town.GetTownIcons().GetLength(0) - 1)
        {
            for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
            {
                if (roadShiftMain1 < 0 || roadShiftMain1 > Managers.Town.GetTownIcons().GetLength(0) - 1)
                {
                    break;
                }
                if (Managers.Town.GetTownTile(x, roadShiftMain1).Equals("River") && Managers.Town.GetTownTile(x + 1, roadShiftMain1).Equals("River"))
                {
                    break;
                }
                if (Managers.Town.GetTownTile(x, roadShiftMain1).Equals("River"))
                {
                    Managers.Town.SetTownTile(x, roadShiftMain1, "Bridge");
                    Managers.Town.SetTownIcon(x, roadShiftMain1, "bridgeHorizontalIcon");
                    riverCount++;
                }
                else if (Managers.Town.GetTownTile(x, roadShiftMain1).Equals("Grass"))
                {
                    Managers.Town.SetTownTile(x, roadShiftMain1, "Road");
                    Managers.Town.SetTownIcon(x, roadShiftMain1, "roadHorizontalIcon");
                }
            }
            roadShiftMain1 -= blockLengthHorizontal;
        }

        // Sets alignmentText, govenmentCenterText, townGovernmentBuildingIcon and governmentSize.
        // The seat placement below and every later getDiety call read them.
        governmentText = getGovernment();
        int governmentX = 0;
        int governmentY = 0;
        int governmentSpotCheck = 0;
        // One seat by default. For "Municiple Buildings" the label becomes singular and 2 to 5
        // separate buildings are placed, each one tile since governmentSize is 1.
        int municipleBuildingsCount = 1;
        if (govenmentCenterText.Equals("Municiple Buildings"))
        {
            govenmentCenterText = "Municiple Building";
            municipleBuildingsCount = UnityEngine.Random.Range(2, 6);
        }
        else
        {
            // The government paragraph was already built before this suffix is added, so only the
            // tile labels carry it. Example: "Keep" becomes "Keep: The Government Center".
            govenmentCenterText += ": The Government Center";
        }
        // Retries random origins until the required number have landed on Grass. Only the origin
        // is tested, so the rest of a 2 by 2 or 3 by 3 footprint overwrites whatever lies there,
        // roads included. governmentX and governmentY keep the last origin placed, and that origin
        // later centres the class squares.
        while (governmentSpotCheck < municipleBuildingsCount)
        {
            // Origins fall in a central band: side/8*3 plus 0 to side/4 - 1, with integer
            // division. Example: side 20 gives 6 plus 0..4, so 6 to 10, and a 2 by 2 seat then
            // reaches index 11 at most.
            governmentX = (UnityEngine.Random.Range(0, Managers.Town.GetTownIcons().GetLength(0) / 4) + (Managers.Town.GetTownIcons().GetLength(0) / 8 * 3));
            governmentY = (UnityEngine.Random.Range(0, Managers.Town.GetTownIcons().GetLength(0) / 4) + (Managers.Town.GetTownIcons().GetLength(0) / 8 * 3));
            if (Managers.Town.GetTownTile(governmentX, governmentY).Equals("Grass"))
            {
                if (govenmentCenterText.Equals("Municiple Buildings"))
                {
                    Managers.Town.SetTownTile(governmentX, governmentY, govenmentCenterText);
                    Managers.Town.SetTownIcon(governmentX, governmentY, townGovernmentBuildingIcon);
                }
                else
                {
                    // Fills governmentSize by governmentSize tiles from the origin with the seat
                    // label. The origin carries the seat icon and the others carry "blank", which
                    // the renderer skips.
                    for (x = governmentX; x < governmentX + governmentSize; x++)
                    {
                        for (y = governmentY; y < governmentY + governmentSize; y++)
                        {
                            if (x == governmentX && y == governmentY)
                            {
                                Managers.Town.SetTownTile(x, y, govenmentCenterText);
                                Managers.Town.SetTownIcon(x, y, townGovernmentBuildingIcon);
                            }
                            else
                            {
                                Managers.Town.SetTownTile(x, y, govenmentCenterText);
                                Managers.Town.SetTownIcon(x, y, "blank");
                            }
                        }
                    }
                }

                governmentSpotCheck++;
            }
        }

        // Road icon pass: for every Road tile, it records which of the four neighbours are Road,
        // Gate, Bridge or Fountain, and picks an end cap or junction icon from that pattern.
        bool roadToNorth = false;
        bool roadToEast = false;
        bool roadToSouth = false;
        bool roadToWest = false;

        for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
        {
            for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
            {
                // The tile is read as (y, x). A neighbour at second index minus one counts as west
                // and plus one as east; first index minus one counts as south and plus one as
                // north. Edge tiles skip the side that falls outside the grid.
                if (Managers.Town.GetTownTile(y, x).Equals("Road"))
                {
                    roadToNorth = false;
                    roadToEast = false;
                    roadToSouth = false;
                    roadToWest = false;
                    if (x != 0)
                    {
                        if (Managers.Town.GetTownTile(y, x - 1).Equals("Road") || Managers.Town.GetTownTile(y, x - 1).Equals("Gate") || Managers.Town.GetTownTile(y, x - 1).Equals("Bridge") || Managers.Town.GetTownTile(y, x - 1).Equals("Fountain"))
                        {
                            roadToWest = true;
                        }
                    }
                    if (x != Managers.Town.GetTownIcons().GetLength(0) - 1)
                    {
                        if (Managers.Town.GetTownTile(y, x + 1).Equals("Road") || Managers.Town.GetTownTile(y, x + 1).Equals("Gate") || Managers.Town.GetTownTile(y, x + 1).Equals("Bridge") || Managers.Town.GetTownTile(y, x + 1).Equals("Fountain"))
                        {
                            roadToEast = true;
                        }
                    }
                    if (y != 0)
                    {
                        if (Managers.Town.GetTownTile(y - 1, x).Equals("Road") || Managers.Town.GetTownTile(y - 1, x).Equals("Gate") || Managers.Town.GetTownTile(y - 1, x).Equals("Bridge") || Managers.Town.GetTownTile(y - 1, x).Equals("Fountain"))
                        {
                            roadToSouth = true;
                        }
                    }
                    if (y != Managers.Town.GetTownIcons().GetLength(0) - 1)
                    {
                        if (Managers.Town.GetTownTile(y + 1, x).Equals("Road") || Managers.Town.GetTownTile(y + 1, x).Equals("Gate") || Managers.Town.GetTownTile(y + 1, x).Equals("Bridge") || Managers.Town.GetTownTile(y + 1, x).Equals("Fountain"))
                        {
                            roadToNorth = true;
                        }
                    }
                    // Thirteen patterns are matched. Straight runs (north and south only, or east
                    // and west only) and isolated tiles match none, so they keep the straight icon
                    // the road was laid with. Example: a tile whose only link is to the south gets
                    // roadEndN.
                    if (!roadToNorth && !roadToEast && roadToSouth && !roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "roadEndN");
                    }
                    if (!roadToNorth && !roadToEast && !roadToSouth && roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "roadEndE");
                    }
                    if (roadToNorth && !roadToEast && !roadToSouth && !roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "roadEndS");
                    }
                    if (!roadToNorth && roadToEast && !roadToSouth && !roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "roadEndW");
                    }
                    if (!roadToNorth && roadToEast && roadToSouth && roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadESW");
                    }
                    if (roadToNorth && roadToEast && !roadToSouth && !roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadNE");
                    }
                    if (roadToNorth && roadToEast && roadToSouth && !roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadNES");
                    }
                    if (roadToNorth && roadToEast && !roadToSouth && roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadNEW");
                    }
                    if (roadToNorth && !roadToEast && roadToSouth && roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadNSW");
                    }
                    if (roadToNorth && !roadToEast && !roadToSouth && roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadNW");
                    }
                    if (!roadToNorth && roadToEast && roadToSouth && !roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadSE");
                    }
                    if (!roadToNorth && !roadToEast && roadToSouth && roadToWest)
                    {
                        Managers.Town.SetTownIcon(y, x, "crossroadSW");
                    }
                    // Range(1, 100) returns 1 to 99, so 90 of 99 four-way junctions get the
                    // crossroad icon and 9 become a Fountain tile. Fountain counts as a link, so
                    // road tiles checked later still connect to it.
                    if (roadToNorth && roadToEast && roadToSouth && roadToWest)
                    {
                        if (UnityEngine.Random.Range(1, 100) <= 90)
                        {
                            Managers.Town.SetTownIcon(y, x, "crossroadIcon");
                        }
                        else
                        {
                            Managers.Town.SetTownIcon(y, x, "fountainIcon");
                            Managers.Town.SetTownTile(y, x, "Fountain");
                        }
                    }
                }
            }
        }

        // Building pass: every tile still labelled Grass gets a building chosen by buildingSeed.
        int buildingSeed = 0;
        int citizenAdultCount = 0;
        int citizenChildrenCount = 0;
        string adultTitle = string.Empty;
        string childTitle = string.Empty;
        string residencePeople = string.Empty;
        string residenceRace = string.Empty;
        // Also sets finalIndustryText. industryText must be set before the industry and warehouse
        // switches below run.
        industryText = getIndustry();

        for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
        {
            for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
            {
                // Range(1, 100) gives 1 to 99 and is drawn for every tile, Grass or not. Bands:
                // 1-50 residence, 51-55 religious, 56-65 establishment, 66-75 industry or
                // warehouse, 76-85 merchant, 86 education, 87-88 military or law, 89
                // entertainment, 90-99 open land and pens.
                buildingSeed = UnityEngine.Random.Range(1, 100);

                if (Managers.Town.GetTownTile(x, y).Equals("Grass"))
                {
                    if (buildingSeed <= 50)
                    {
                        // Drawn for each house, so a town's households mix races according to its
                        // weight table.
                        residenceRace = getCitizenRace();

                        // Range excludes its upper bound, giving 1 or 2 adults and 0 to 7
                        // children.
                        citizenAdultCount = UnityEngine.Random.Range(1, 3);
                        citizenChildrenCount = UnityEngine.Random.Range(0, 8);

                        // Race words from getCitizenRace map to the counters: "Orc" to half-orc,
                        // "Dragonkind" to dragonkin, "Half-Elven" to half-elf. "RACE ERROR"
                        // matches none, so such a household is placed but not counted.
                        if (residenceRace.Equals("Elven"))
                        {
                            elfPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Human"))
                        {
                            humanPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Dwarven"))
                        {
                            dwarfPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Halfling"))
                        {
                            halflingPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Gnome"))
                        {
                            gnomePopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Orc"))
                        {
                            halfOrcPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Dragonkind"))
                        {
                            dragonkinPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Tiefling"))
                        {
                            tieflingPopCount += citizenAdultCount + citizenChildrenCount;
                        }
                        else if (residenceRace.Equals("Half-Elven"))
                        {
                            halfElfPopCount += citizenAdultCount + citizenChildrenCount;
                        }

                        if (citizenAdultCount == 1)
                        {
                            adultTitle = "adult";
                        }
                        else
                        {
                            adultTitle = "adults";
                        }
                        if (citizenChildrenCount == 1)
                        {
                            childTitle = "child";
                        }
                        else
                        {
                            childTitle = "children";
                        }
                        // Example: Wooden architecture, 2 Human adults and 1 child gives "Wooden
                        // Residence: 2 Human adults and 1 Human child live here." The "Residence:"
                        // text is what the class passes search for later.
                        if (citizenChildrenCount == 0)
                        {
                            residencePeople = townArcitecture + " Residence: " + citizenAdultCount + " " + residenceRace + " " + adultTitle + " live here.";
                        }
                        else
                        {
                            residencePeople = townArcitecture + " Residence: " + citizenAdultCount + " " + residenceRace + " " + adultTitle + " and " + citizenChildrenCount + " " + residenceRace + " " + childTitle + " live here.";
                        }
                        Managers.Town.SetTownTile(x, y, residencePeople);
                        Managers.Town.SetTownIcon(x, y, archIcon);
                    }
                    else if (buildingSeed <= 55)
                    {
                        // kindSeed is 1 to 99, shifted down 20 in a village and up 20 in a city.
                        // Up to 50 gives a shrine, up to 90 a temple, and above that a grand
                        // temple. A village (at most 79) never gets a grand temple; a city gets
                        // one for raw rolls of 71 and up.
                        int kindSeed = UnityEngine.Random.Range(1, 100);
                        if (townSize.Equals("Village"))
                        {
                            kindSeed -= 20;
                        }
                        if (townSize.Equals("City"))
                        {
                            kindSeed += 20;
                        }
                        if (kindSeed <= 50)
                        {
                            Managers.Town.SetTownTile(x, y, "Shrine of " + getDiety());
                            Managers.Town.SetTownIcon(x, y, "temple1x1Icon");
                        }
                        else if (kindSeed <= 90)
                        {
                            Managers.Town.SetTownTile(x, y, "Temple of " + getDiety());
                            Managers.Town.SetTownIcon(x, y, "temple1x1Icon");
                        }
                        else
                        {
                            // A grand temple needs the tile and its three neighbours at +1 to be
                            // inside the grid and labelled Grass; otherwise a plain temple is
                            // built. In this x-then-y loop those neighbours are not yet visited,
                            // and once labelled they are no longer Grass, so the pass skips them.
                            if ((x < (Managers.Town.GetTownTiles().GetLength(0) - 1)) && (y < (Managers.Town.GetTownTiles().GetLength(0) - 1)))
                            {
                                if (Managers.Town.GetTownTile(x, y).Equals("Grass") && Managers.Town.GetTownTile(x + 1, y).Equals("Grass") && Managers.Town.GetTownTile(x, y + 1).Equals("Grass") && Managers.Town.GetTownTile(x + 1, y + 1).Equals("Grass"))
                                {
                                    // getDiety is called once here, so all four tiles share one
                                    // name.
                                    string grandTempleName = "Grand Temple of " + getDiety();
                                    Managers.Town.SetTownTile(x, y, grandTempleName);
                                    Managers.Town.SetTownIcon(x, y, "temple2x2Icon");
                                    Managers.Town.SetTownTile(x + 1, y, grandTempleName);
                                    Managers.Town.SetTownIcon(x + 1, y, "blank");
                                    Managers.Town.SetTownTile(x, y + 1, grandTempleName);
                                    Managers.Town.SetTownIcon(x, y + 1, "blank");
                                    Managers.Town.SetTownTile(x + 1, y + 1, grandTempleName);
                                    Managers.Town.SetTownIcon(x + 1, y + 1, "blank");
                                }
                                else
                                {
                                    Managers.Town.SetTownTile(x, y, "Temple of " + getDiety());
                                    Managers.Town.SetTownIcon(x, y, "temple1x1Icon");
                                }
                            }
                            else
                            {
                                Managers.Town.SetTownTile(x, y, "Temple of " + getDiety());
                                Managers.Town.SetTownIcon(x, y, "temple1x1Icon");
                            }
                        }
                    }
                    else if (buildingSeed <= 65)
                    {
                        Managers.Town.SetTownTile(x, y, "Establishment");
                        Managers.Town.SetTownIcon(x, y, "establishmentIcon");
                    }
                    else if (buildingSeed <= 75)
                    {
                        // Rolls 1 to 99: up to 75 gives a workshop with the industry icon, and
                        // above that a warehouse. Every name getIndustry can return has a case in
                        // both switches. The nested rolls use a Range bound one past their last
                        // case, so every case is reachable.
                        int kindSeed = UnityEngine.Random.Range(1, 100);
                        if (kindSeed <= 75)
                        {
                            // The icon is set before the switch, so industryText alone chooses the
                            // label. Example: Mining with an inner roll of 3 gives "Smithy".
                            Managers.Town.SetTownIcon(x, y, "industryIcon");
                            switch (industryText)
                            {
                                case "Farming": Managers.Town.SetTownTile(x, y, "Food Preperation Facility"); break;
                                case "Mining":
                                    switch (UnityEngine.Random.Range(1, 5))
                                    {
                                        case 1: Managers.Town.SetTownTile(x, y, "Smelter"); break;
                                        case 2: Managers.Town.SetTownTile(x, y, "Jeweler"); break;
                                        case 3: Managers.Town.SetTownTile(x, y, "Smithy"); break;
                                        case 4: Managers.Town.SetTownTile(x, y, "Refinery"); break;
                                    }
                                    break;
                                case "Trading": Managers.Town.SetTownTile(x, y, "Flea Market"); break;
                                case "Hunting and Trapping": Managers.Town.SetTownTile(x, y, "Tannery"); break;
                                case "Luxury Goods":
                                    switch (UnityEngine.Random.Range(1, 9))
                                    {
                                        case 1: Managers.Town.SetTownTile(x, y, "Winery"); break;
                                        case 2: Managers.Town.SetTownTile(x, y, "Jeweler"); break;
                                        case 3: Managers.Town.SetTownTile(x, y, "Dressmaker"); break;
                                        case 4: Managers.Town.SetTownTile(x, y, "Exotic Food Preparer"); break;
                                        case 5: Managers.Town.SetTownTile(x, y, "Menagerie"); break;
                                        case 6: Managers.Town.SetTownTile(x, y, "Antique Dealer"); break;
                                        case 7: Managers.Town.SetTownTile(x, y, "Art Gallery"); break;
                                        case 8: Managers.Town.SetTownTile(x, y, "Weaver"); break;
                                    }
                                    break;
                                case "Specialty Foods": Managers.Town.SetTownTile(x, y, "Food Preperation Facility"); break;
                                case "Education":
                                    switch (UnityEngine.Random.Range(1, 8))
                                    {
                                        case 1: Managers.Town.SetTownTile(x, y, "Academy"); break;
                                        case 2: Managers.Town.SetTownTile(x, y, "University"); break;
                                        case 3: Managers.Town.SetTownTile(x, y, "Library"); break;
                                        case 4: Managers.Town.SetTownTile(x, y, "Paper Maker"); break;
                                        case 5: Managers.Town.SetTownTile(x, y, "Papyrus Maker"); break;
                                        case 6: Managers.Town.SetTownTile(x, y, "Ink Maker"); break;
                                        case 7: Managers.Town.SetTownTile(x, y, "Book Binder"); break;
                                    }
                                    break;
                                case "Tourism":
                                    switch (UnityEngine.Random.Range(1, 6))
                                    {
                                        case 1: Managers.Town.SetTownTile(x, y, "Museum"); break;
                                        case 2: Managers.Town.SetTownTile(x, y, "Zoo"); break;
                                        case 3: Managers.Town.SetTownTile(x, y, "Statue"); break;
                                        case 4: Managers.Town.SetTownTile(x, y, "Circus"); break;
                                        case 5: Managers.Town.SetTownTile(x, y, "Obelisk"); break;
                                    }
                                    break;
                                case "Gambling": Managers.Town.SetTownTile(x, y, "Casino"); break;
                                case "Livestock": Managers.Town.SetTownTile(x, y, "Slaughter House"); break;
                                case "Logging": Managers.Town.SetTownTile(x, y, "Sawmill"); break;
                                case "Medical Services": Managers.Town.SetTownTile(x, y, "Hospital"); break;
                                case "Transportation": Managers.Town.SetTownTile(x, y, "Travel Agency"); break;
                                case "Cosmetology":
                                    if (UnityEngine.Random.Range(0, 2) == 0)
                                    {
                                        Managers.Town.SetTownTile(x, y, "Stylist");
                                    }
                                    else
                                    {
                                        Managers.Town.SetTownTile(x, y, "Barber Shop");
                                    }
                                    break;
                                case "Real Estate": Managers.Town.SetTownTile(x, y, "Real Estate Office"); break;
                                case "Security Services": Managers.Town.SetTownTile(x, y, "Private Securit Firm"); break;
                                case "Magic":
                                    switch (UnityEngine.Random.Range(1, 6))
                                    {
                                        case 1: Managers.Town.SetTownTile(x, y, "Magic Potion Brewer"); break;
                                        case 2: Managers.Town.SetTownTile(x, y, "Managerie of Magical Creatures"); break;
                                        case 3: Managers.Town.SetTownTile(x, y, "Magic Smithy"); break;
                                        case 4: Managers.Town.SetTownTile(x, y, "Magic Jeweler"); break;
                                        case 5: Managers.Town.SetTownTile(x, y, "Magic Weaver"); break;
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // Warehouse variant: one storage label per industry, with six ore
                            // kinds for Mining.
                            Managers.Town.SetTownIcon(x, y, "warehouseIcon");
                            switch (industryText)
                            {
                                case "Farming": Managers.Town.SetTownTile(x, y, "Grain Silo"); break;
                                case "Mining":
                                    switch (UnityEngine.Random.Range(1, 7))
                                    {
                                        case 1: Managers.Town.SetTownTile(x, y, "Iron Ore Warehouse"); break;
                                        case 2: Managers.Town.SetTownTile(x, y, "Copper Ore Warehouse"); break;
                                        case 3: Managers.Town.SetTownTile(x, y, "Tin Ore Warehouse"); break;
                                        case 4: Managers.Town.SetTownTile(x, y, "Zinc Ore Warehouse"); break;
                                        case 5: Managers.Town.SetTownTile(x, y, "Lead Ore Warehouse"); break;
                                        case 6: Managers.Town.SetTownTile(x, y, "Precious metals Ore Warehouse"); break;
                                    }
                                    break;
                                case "Trading": Managers.Town.SetTownTile(x, y, "Local Merchants Goods Warehouse"); break;
                                case "Hunting and Trapping": Managers.Town.SetTownTile(x, y, "Furs Warehouse"); break;
                                case "Luxury Goods": Managers.Town.SetTownTile(x, y, "Food Storage Warehouse"); break;
                                case "Specialty Foods": Managers.Town.SetTownTile(x, y, "Food Storage Warehouse"); break;
                                case "Education": Managers.Town.SetTownTile(x, y, "Library"); break;
                                case "Tourism": Managers.Town.SetTownTile(x, y, "Local Artifact Preservation Warehouse"); break;
                                case "Gambling": Managers.Town.SetTownTile(x, y, "Bank"); break;
                                case "Livestock": Managers.Town.SetTownTile(x, y, "Ice House"); break;
                                case "Logging": Managers.Town.SetTownTile(x, y, "Lumber Yard"); break;
                                case "Medical Services": Managers.Town.SetTownTile(x, y, "Medical Supplies Warehouse"); break;
                                case "Transportation": Managers.Town.SetTownTile(x, y, "Wagon Storage Warehouse"); break;
                                case "Cosmetology": Managers.Town.SetTownTile(x, y, "Styling Tools Sorage Warehouse"); break;
                                case "Real Estate": Managers.Town.SetTownTile(x, y, "Developing Subdivison"); break;
                                case "Security Services": Managers.Town.SetTownTile(x, y, "Arms and Armor Storage Warehouse"); break;
                                case "Magic": Managers.Town.SetTownTile(x, y, "Magic Goods Storage Warehouse"); break;
                            }
                        }
                    }
                    else if (buildingSeed <= 85)
                    {
                        // The 76-85 band of Grass tiles become plain Merchant tiles.
                        Managers.Town.SetTownTile(x, y, "Merchant");
                        Managers.Town.SetTownIcon(x, y, "merchantIcon");
                    }
                    else if (buildingSeed <= 86)
                    {
                        // Same size shift as the temples: up to 50 gives a School, up to 90 a
                        // Library, and above that a University. A village never gets a University.
                        int kindSeed = UnityEngine.Random.Range(1, 100);
                        if (townSize.Equals("Village"))
                        {
                            kindSeed -= 20;
                        }
                        if (townSize.Equals("City"))
                        {
                            kindSeed += 20;
                        }
                        if (kindSeed <= 50)
                        {
                            Managers.Town.SetTownTile(x, y, "School");
                        }
                        else if (kindSeed <= 90)
                        {
                            Managers.Town.SetTownTile(x, y, "Library");
                        }
                        else
                        {
                            Managers.Town.SetTownTile(x, y, "University");
                        }
                        Managers.Town.SetTownIcon(x, y, "educationBuildingIcon");
                    }
                    else if (buildingSeed <= 88)
                    {
                        // Unshifted roll: 1-10 training yard, 11-20 guardhouse, 21-40 armory,
                        // 41-50 barracks, 51-90 law enforcement, 91-99 judgement zone.
                        int kindSeed = UnityEngine.Random.Range(1, 100);
                        if (kindSeed <= 10)
                        {
                            Managers.Town.SetTownTile(x, y, "Training Yard");
                            Managers.Town.SetTownIcon(x, y, "trainingYardIcon");
                        }
                        else if (kindSeed <= 20)
                        {
                            Managers.Town.SetTownTile(x, y, "Guardhouse");
                            Managers.Town.SetTownIcon(x, y, "guardhouseIcon");
                        }
                        else if (kindSeed <= 40)
                        {
                            Managers.Town.SetTownTile(x, y, "Armory");
                            Managers.Town.SetTownIcon(x, y, "armoryIcon");
                        }
                        else if (kindSeed <= 50)
                        {
                            Managers.Town.SetTownTile(x, y, "Barracks");
                            Managers.Town.SetTownIcon(x, y, "barracksIcon");
                        }
                        else if (kindSeed <= 90)
                        {
                            Managers.Town.SetTownTile(x, y, "Law Enforcement");
                            Managers.Town.SetTownIcon(x, y, "lawEnforcementIcon");
                        }
                        else
                        {
                            Managers.Town.SetTownTile(x, y, "Judgement Zone");
                            Managers.Town.SetTownIcon(x, y, "judgementZoneIcon");
                        }
                    }
                    else if (buildingSeed <= 89)
                    {
                        // Shifted like the temples. Only a result above 90 tries a 2 by 2
                        // Coliseum, so villages never get one, towns need 91 to 99, and cities
                        // need a raw roll of 71 or more. A blocked 2 by 2 falls back to an
                        // Entertainment Area.
                        int kindSeed = UnityEngine.Random.Range(1, 100);
                        if (townSize.Equals("Village"))
                            kindSeed -= 20;
                        if (townSize.Equals("City"))
                            kindSeed += 20;

                        if (kindSeed <= 90)
                        {
                            Managers.Town.SetTownTile(x, y, "Entertainment Area");
                            Managers.Town.SetTownIcon(x, y, "entertainmentIcon");
                        }
                        else
                        {
                            if ((x < (Managers.Town.GetTownTiles().GetLength(0) - 1)) && (y < (Managers.Town.GetTownTiles().GetLength(0) - 1)))
                            {
                                if (Managers.Town.GetTownTile(x, y).Equals("Grass") && Managers.Town.GetTownTile(x + 1, y).Equals("Grass") && Managers.Town.GetTownTile(x, y + 1).Equals("Grass") && Managers.Town.GetTownTile(x + 1, y + 1).Equals("Grass"))
                                {
                                    Managers.Town.SetTownTile(x, y, "Coliseum");
                                    Managers.Town.SetTownIcon(x, y, "coliseum2x2Icon");
                                    Managers.Town.SetTownTile(x + 1, y, "Coliseum");
                                    Managers.Town.SetTownIcon(x + 1, y, "blank");
                                    Managers.Town.SetTownTile(x, y + 1, "Coliseum");
                                    Managers.Town.SetTownIcon(x, y + 1, "blank");
                                    Managers.Town.SetTownTile(x + 1, y + 1, "Coliseum");
                                    Managers.Town.SetTownIcon(x + 1, y + 1, "blank");
                                }
                                else
                                {
                                    Managers.Town.SetTownTile(x, y, "Entertainment Area");
                                    Managers.Town.SetTownIcon(x, y, "entertainmentIcon");
                                }
                            }
                            else
                            {
                                Managers.Town.SetTownTile(x, y, "Entertainment Area");
                                Managers.Town.SetTownIcon(x, y, "entertainmentIcon");
                            }
                        }
                    }
                    else
                    {
                        // Shifted roll for the last band. Open Plot changes only the label and
                        // keeps the tile's icon. A village (at most 79) never gets a Trash Heap,
                        // and a city (at least 21) never gets an Open Plot.
                        int kindSeed = UnityEngine.Random.Range(1, 100);
                        if (townSize.Equals("Village"))
                        {
                            kindSeed -= 20;
                        }
                        else if (townSize.Equals("City"))
                        {
                            kindSeed += 20;
                        }
                        if (kindSeed <= 20)
                        {
                            Managers.Town.SetTownTile(x, y, "Open Plot");
                        }
                        else if (kindSeed <= 60)
                        {
                            // Eight animal kinds in bands of 12 on 1 to 99; Horse Enclosure takes
                            // the remaining 85 to 99.
                            int penSeed = UnityEngine.Random.Range(1, 100);
                            if (penSeed <= 12)
                            {
                                Managers.Town.SetTownTile(x, y, "Pig Pen");
                            }
                            else if (penSeed <= 24)
                            {
                                Managers.Town.SetTownTile(x, y, "Sheep Pen");
                            }
                            else if (penSeed <= 36)
                            {
                                Managers.Town.SetTownTile(x, y, "Goat Pen");
                            }
                            else if (penSeed <= 48)
                            {
                                Managers.Town.SetTownTile(x, y, "Geese Pen");
                            }
                            else if (penSeed <= 60)
                            {
                                Managers.Town.SetTownTile(x, y, "Chicken Coop");
                            }
                            else if (penSeed <= 72)
                            {
                                Managers.Town.SetTownTile(x, y, "Dog Kennel");
                            }
                            else if (penSeed <= 84)
                            {
                                Managers.Town.SetTownTile(x, y, "Cow Enclosure");
                            }
                            else
                            {
                                Managers.Town.SetTownTile(x, y, "Horse Enclosure");
                            }
                            // All eight pen kinds share the enclosure icon; only the label
                            // differs.
                            Managers.Town.SetTownIcon(x, y, "enclosureIcon");
                        }
                        else if (kindSeed <= 65)
                        {
                            Managers.Town.SetTownTile(x, y, "Garden");
                            Managers.Town.SetTownIcon(x, y, "gardenIcon");
                        }
                        else if (kindSeed <= 70)
                        {
                            Managers.Town.SetTownTile(x, y, "Overgrowth");
                            Managers.Town.SetTownIcon(x, y, "overgrowthIcon");
                        }
                        else if (kindSeed <= 75)
                        {
                            Managers.Town.SetTownTile(x, y, "Abandoned House");
                            Managers.Town.SetTownIcon(x, y, "abandonedHouseIcon");
                        }
                        else if (kindSeed <= 80)
                        {
                            Managers.Town.SetTownTile(x, y, "Rubble");
                            Managers.Town.SetTownIcon(x, y, "rubbleIcon");
                        }
                        else
                        {
                            Managers.Town.SetTownTile(x, y, "Trash Heap");
                            Managers.Town.SetTownIcon(x, y, "trashHeapIcon");
                        }

                    }
                }
            }
        }

        // Middle-class square: the last seat origin plus or minus side/3, clamped to 2 and side -
        // 2 with an exclusive end, so the two outer rings are never touched. Example: side 30 with
        // origin x 13 gives 3 to 22 inclusive.
        int midclassStartX = governmentX - (Managers.Town.GetTownIcons().GetLength(0) / 3);
        int midclassEndX = governmentX + (Managers.Town.GetTownIcons().GetLength(0) / 3);
        if (midclassStartX < 2)
        {
            midclassStartX = 2;
        }
        if (midclassEndX > Managers.Town.GetTownIcons().GetLength(0) - 2)
        {
            midclassEndX = Managers.Town.GetTownIcons().GetLength(0) - 2;
        }

        int midclassStartY = governmentY - (Managers.Town.GetTownIcons().GetLength(0) / 3);
        int midclassEndY = governmentY + (Managers.Town.GetTownIcons().GetLength(0) / 3);
        if (midclassStartY < 2)
        {
            midclassStartY = 2;
        }
        if (midclassEndY > Managers.Town.GetTownIcons().GetLength(0) - 2)
        {
            midclassEndY = Managers.Town.GetTownIcons().GetLength(0) - 2;
        }

        for (x = midclassStartX; x < midclassEndX; x++)
        {
            for (y = midclassStartY; y < midclassEndY; y++)
            {
                // Each residence here has "Residence:" replaced with "Middle Class Residence:" and
                // its icon swapped. Stone, Wooden and Adobe homes all share houseIcon, so all of
                // them become midClassHouseIcon.
                if (Managers.Town.GetTownTile(x, y).Contains("Residence:"))
                {
                    Managers.Town.SetTownTile(x, y, Managers.Town.GetTownTile(x, y).Replace("Residence:", "Middle Class Residence:"));

                    if (Managers.Town.GetTownIcon(x, y).Equals("houseIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "midClassHouseIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("subterraneanIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "subterraneanMidClassIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("treetopIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "treetopMidClassIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("houseboatIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "houseboatMidClassIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("tentIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "tentMidClassIcon");
                    }
                }
            }
        }

        // Manor square: origin plus or minus (int)(side * 0.15), clamped the same way. It always
        // lies inside the middle-class square. Example: side 30 with origin 13 gives 4, so 9 to 16
        // inclusive.
        int manorStartX = governmentX - (int)(Managers.Town.GetTownIcons().GetLength(0) * 0.15f);
        int manorEndX = governmentX + (int)(Managers.Town.GetTownIcons().GetLength(0) * 0.15f);
        if (manorStartX < 2)
        {
            manorStartX = 2;
        }
        if (manorEndX > Managers.Town.GetTownIcons().GetLength(0) - 2)
        {
            manorEndX = Managers.Town.GetTownIcons().GetLength(0) - 2;
        }

        int manorStartY = governmentY - (int)(Managers.Town.GetTownIcons().GetLength(0) * 0.15f);
        int manorEndY = governmentY + (int)(Managers.Town.GetTownIcons().GetLength(0) * 0.15f);
        if (manorStartY < 2)
        {
            manorStartY = 2;
        }
        if (manorEndY > Managers.Town.GetTownIcons().GetLength(0) - 2)
        {
            manorEndY = Managers.Town.GetTownIcons().GetLength(0) - 2;
        }

        for (x = manorStartX; x < manorEndX; x++)
        {
            for (y = manorStartY; y < manorEndY; y++)
            {
                if (Managers.Town.GetTownTile(x, y).Contains("Residence:"))
                {
                    // Both the label replacement and the icon lookups expect the middle-class
                    // form, so this pass must run after the one above. Example: "Wooden Middle
                    // Class Residence: 2 Human adults live here." becomes "Wooden Manor: 2 Human
                    // adults live here."
                    Managers.Town.SetTownTile(x, y, Managers.Town.GetTownTile(x, y).Replace("Middle Class Residence:", "Manor:"));

                    if (Managers.Town.GetTownIcon(x, y).Equals("midClassHouseIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "manorIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("subterraneanMidClassIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "subterraneanManorIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("treetopMidClassIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "treetopManorIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("houseboatMidClassIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "houseboatManorIcon");
                    }
                    else if (Managers.Town.GetTownIcon(x, y).Equals("tentMidClassIcon"))
                    {
                        Managers.Town.SetTownIcon(x, y, "tentManorIcon");
                    }
                }
            }
        }

        // getPolice writes the force type to the field policeText and returns the finished
        // paragraph, so the no-force check reads the field.
        string policeParagraph = getPolice();
        string patrolText = string.Empty;
        // These two sentences mean the town has no force: the roster and patrol stay empty, gate
        // tiles keep their plain Gate label, and no officers are computed. getPolice picks one of
        // them for rolls 1-18 and 81-100, 38 percent in all.
        if (this.policeText.Equals("There is no law enforcement") || this.policeText.Equals("They use citizens arrest"))
        {
            lawEnforcementAmountText = string.Empty;
            patrolText = string.Empty;
        }
        else
        {
            // The divisor is 80 to 110, so there is about one officer per 80 to 110 residents.
            // Adding .5 before the int cast rounds half up. Example: 230 humans with divisor 100
            // give 2.3 + .5, which casts to 2 officers.
            double lawPercent = UnityEngine.Random.Range(0, 31) + 80;
            lawPercent = (1 / lawPercent);

            elfLawCount = (int)((elfPopCount * lawPercent) + .5f);
            humanLawCount = (int)((humanPopCount * lawPercent) + .5f);
            dwarfLawCount = (int)((dwarfPopCount * lawPercent) + .5f);
            halflingLawCount = (int)((halflingPopCount * lawPercent) + .5f);
            gnomeLawCount = (int)((gnomePopCount * lawPercent) + .5f);
            halfElfLawCount = (int)((halfElfPopCount * lawPercent) + .5f);
            halfOrcLawCount = (int)((halfOrcPopCount * lawPercent) + .5f);
            dragonkinLawCount = (int)((dragonkinPopCount * lawPercent) + .5f);
            tieflingLawCount = (int)((tieflingPopCount * lawPercent) + .5f);

            // Lists only races with at least one officer, followed by a Total line that always
            // appears, even when it is 0.
            lawEnforcementAmountText = "\n\n<color=black><b>Law Enforcement Officers:</b></color>";
            if (humanLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tHuman: " + humanLawCount;
            }
            if (elfLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tElven: " + elfLawCount;
            }
            if (dwarfLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tDwarven: " + dwarfLawCount;
            }
            if (halflingLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tHalfling: " + halflingLawCount;
            }
            if (gnomeLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tGnome: " + gnomeLawCount;
            }
            if (halfElfLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tHalf-Elf: " + halfElfLawCount;
            }
            if (halfOrcLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tHalf-Orc: " + halfOrcLawCount;
            }
            if (dragonkinLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tDragonkin: " + dragonkinLawCount;
            }
            if (tieflingLawCount > 0)
            {
                lawEnforcementAmountText += "\n\tTiefling: " + tieflingLawCount;
            }
            lawEnforcementAmountText += "\n\tTotal: " + (elfLawCount + humanLawCount + dwarfLawCount + halflingLawCount + gnomeLawCount + halfElfLawCount + halfOrcLawCount + dragonkinLawCount + tieflingLawCount);

            // Collects gate coordinates in scan order, first index outer. The arrays have six
            // slots, as do the per-race division arrays and the switches below.
            int gateCount = 0;
            int[] gateX = new int[6];
            int[] gateY = new int[6];
            for (x = 0; x < Managers.Town.GetTownIcons().GetLength(0); x++)
            {
                for (y = 0; y < Managers.Town.GetTownIcons().GetLength(0); y++)
                {
                    if (Managers.Town.GetTownTile(x, y).Equals("Gate"))
                    {
                        gateX[gateCount] = x;
                        gateY[gateCount] = y;
                        gateCount++;
                    }
                }
            }
            // With no gates found, the guards are still split across two slots. Those slots keep
            // coordinates 0,0, which are no gate, so the roster pass below leaves them.
            if (gateCount < 1)
            {
                gateCount = 2;
            }

            int spotCheck = 0;

            int elfAllLaw = 0;
            int humanAllLaw = 0;
            int dwarfAllLaw = 0;
            int halflingAllLaw = 0;
            int gnomeAllLaw = 0;
            int halfElfAllLaw = 0;
            int halfOrcAllLaw = 0;
            int dragonkinAllLaw = 0;
            int tieflingAllLaw = 0;

            // Each officer independently joins the gate guard with a 30 percent chance (rolls 71
            // to 100). The rest appear only in the roster totals.
            for (x = 0; x < elfLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    elfAllLaw++;
                }
            }
            for (x = 0; x < humanLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    humanAllLaw++;
                }
            }
            for (x = 0; x < dwarfLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    dwarfAllLaw++;
                }
            }
            for (x = 0; x < halflingLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    halflingAllLaw++;
                }
            }
            for (x = 0; x < gnomeLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    gnomeAllLaw++;
                }
            }
            for (x = 0; x < halfElfLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    halfElfAllLaw++;
                }
            }
            for (x = 0; x < halfOrcLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    halfOrcAllLaw++;
                }
            }
            for (x = 0; x < dragonkinLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    dragonkinAllLaw++;
                }
            }
            for (x = 0; x < tieflingLawCount; x++)
            {
                spotCheck = UnityEngine.Random.Range(0, 100) + 1;
                if (spotCheck > 70)
                {
                    tieflingAllLaw++;
                }
            }

            // One six-slot array per race; slot k counts that race's guards at the k-th gate
            // found.
            int[] elfLawDivision = new int[6];
            int[] humanLawDivision = new int[6];
            int[] dwarfLawDivision = new int[6];
            int[] halflingLawDivision = new int[6];
            int[] gnomeLawDivision = new int[6];
            int[] halfElfLawDivision = new int[6];
            int[] halfOrcLawDivision = new int[6];
            int[] dragonkinLawDivision = new int[6];
            int[] tieflingLawDivision = new int[6];

            // Each gate guard goes to a slot drawn uniformly from 0 to gateCount - 1.
            for (y = 0; y < elfAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: elfLawDivision[0]++; break;
                    case 1: elfLawDivision[1]++; break;
                    case 2: elfLawDivision[2]++; break;
                    case 3: elfLawDivision[3]++; break;
                    case 4: elfLawDivision[4]++; break;
                    case 5: elfLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < humanAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: humanLawDivision[0]++; break;
                    case 1: humanLawDivision[1]++; break;
                    case 2: humanLawDivision[2]++; break;
                    case 3: humanLawDivision[3]++; break;
                    case 4: humanLawDivision[4]++; break;
                    case 5: humanLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < dwarfAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: dwarfLawDivision[0]++; break;
                    case 1: dwarfLawDivision[1]++; break;
                    case 2: dwarfLawDivision[2]++; break;
                    case 3: dwarfLawDivision[3]++; break;
                    case 4: dwarfLawDivision[4]++; break;
                    case 5: dwarfLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < halflingAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: halflingLawDivision[0]++; break;
                    case 1: halflingLawDivision[1]++; break;
                    case 2: halflingLawDivision[2]++; break;
                    case 3: halflingLawDivision[3]++; break;
                    case 4: halflingLawDivision[4]++; break;
                    case 5: halflingLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < gnomeAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: gnomeLawDivision[0]++; break;
                    case 1: gnomeLawDivision[1]++; break;
                    case 2: gnomeLawDivision[2]++; break;
                    case 3: gnomeLawDivision[3]++; break;
                    case 4: gnomeLawDivision[4]++; break;
                    case 5: gnomeLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < halfElfAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: halfElfLawDivision[0]++; break;
                    case 1: halfElfLawDivision[1]++; break;
                    case 2: halfElfLawDivision[2]++; break;
                    case 3: halfElfLawDivision[3]++; break;
                    case 4: halfElfLawDivision[4]++; break;
                    case 5: halfElfLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < halfOrcAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: halfOrcLawDivision[0]++; break;
                    case 1: halfOrcLawDivision[1]++; break;
                    case 2: halfOrcLawDivision[2]++; break;
                    case 3: halfOrcLawDivision[3]++; break;
                    case 4: halfOrcLawDivision[4]++; break;
                    case 5: halfOrcLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < dragonkinAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: dragonkinLawDivision[0]++; break;
                    case 1: dragonkinLawDivision[1]++; break;
                    case 2: dragonkinLawDivision[2]++; break;
                    case 3: dragonkinLawDivision[3]++; break;
                    case 4: dragonkinLawDivision[4]++; break;
                    case 5: dragonkinLawDivision[5]++; break;
                    default: break;
                }
            }
            for (y = 0; y < tieflingAllLaw; y++)
            {
                spotCheck = UnityEngine.Random.Range(0, gateCount);
                switch (spotCheck)
                {
                    case 0: tieflingLawDivision[0]++; break;
                    case 1: tieflingLawDivision[1]++; break;
                    case 2: tieflingLawDivision[2]++; break;
                    case 3: tieflingLawDivision[3]++; break;
                    case 4: tieflingLawDivision[4]++; break;
                    case 5: tieflingLawDivision[5]++; break;
                    default: break;
                }
            }

            // Gate tiles, and only they, swap their "Gate" text for the guard roster. Nothing after
            // this point looks for "Gate".
            for (x = 0; x < gateCount && Managers.Town.GetTownTile(gateX[x], gateY[x]).Equals("Gate"); x++)
            {
                // Lists only the races with guards at this gate, for example "Gate Guards: Human:
                // 2 Elven: 1".
                string guardText = "Gate Guards:";
                if (humanLawDivision[x] > 0)
                {
                    guardText += " Human: " + humanLawDivision[x];
                }
                if (elfLawDivision[x] > 0)
                {
                    guardText += " Elven: " + elfLawDivision[x];
                }
                if (dwarfLawDivision[x] > 0)
                {
                    guardText += " Dwarven: " + dwarfLawDivision[x];
                }
                if (halflingLawDivision[x] > 0)
                {
                    guardText += " Halfling: " + halflingLawDivision[x];
                }
                if (gnomeLawDivision[x] > 0)
                {
                    guardText += " Gnome: " + gnomeLawDivision[x];
                }
                if (halfElfLawDivision[x] > 0)
                {
                    guardText += " Half-Elf: " + halfElfLawDivision[x];
                }
                if (halfOrcLawDivision[x] > 0)
                {
                    guardText += " Half-Orc: " + halfOrcLawDivision[x];
                }
                if (dragonkinLawDivision[x] > 0)
                {
                    guardText += " Dragonkin: " + dragonkinLawDivision[x];
                }
                if (tieflingLawDivision[x] > 0)
                {
                    guardText += " Tiefling: " + tieflingLawDivision[x];
                }
                // A gate whose slot drew nobody gets "No Gate Guards". Example: three gates and
                // two guards, both drawn to slot 0, leave slots 1 and 2 with that label.
                if ((humanLawDivision[x] + elfLawDivision[x] + dwarfLawDivision[x] + halflingLawDivision[x] + gnomeLawDivision[x] + halfElfLawDivision[x] + halfOrcLawDivision[x] + dragonkinLawDivision[x] + tieflingLawDivision[x]) < 1)
                {
                    Managers.Town.SetTownTile(gateX[x], gateY[x], "No Gate Guards");
                }
                else
                {
                    Managers.Town.SetTownTile(gateX[x], gateY[x], guardText);
                }
            }

            // Village patrols hold 1 officer, town patrols 1 to 4, and any other size 1 to 6.
            // groupSize is then drawn from 1 up to that value. Example: a town rolling 3 gives
            // groupSize 1, 2 or 3.
            int patrolCount = 0;
            if (townSizePublic.Equals("Village"))
            {
                patrolCount = 1;
            }
            else if (townSizePublic.Equals("Town"))
            {
                patrolCount = UnityEngine.Random.Range(0, 4) + 1;
            }
            else
            {
                patrolCount = UnityEngine.Random.Range(0, 6) + 1;
            }
            if (patrolCount < 1)
            {
                patrolCount = 1;
            }

            int groupSize = UnityEngine.Random.Range(0, patrolCount) + 1;

            string titleText = " officer that ";
            if (groupSize > 1)
                titleText = " officers that ";
            // Example: groupSize 2 and a foot patrol give " The average patrol consists of 2
            // officers that are on foot."
            patrolText = " The average patrol consists of " + groupSize + titleText + getPatrolType() + ".";
        }

        // Chooses the article for the opening sentence; Elven and Orcish start with a vowel and
        // take "An".
        if (townIntegration.Equals("Elven") || townIntegration.Equals("Orcish"))
        {
            townIntegration = "An " + townIntegration;
        }
        else
        {
            townIntegration = "A " + townIntegration;
        }

        // Calls getDiety, so it must come after getGovernment. It returns the citizenry paragraph.
        string citizenText = getCitizenData();

        // Opening sentence, for example "A Dwarvish Stone Town with a 12' stone wall and a well
        // provides water." It is followed by the government, citizenry, economy, event, crime,
        // law, police, patrol, roster and population paragraphs.
        townText = townIntegration + " " + townArcitecture + " " + townSize + " with " + wallText + " and " + waterText + ".";
        townText += governmentText;
        townText += citizenText;
        townText += finalIndustryText;
        // Drawn with Range over the array length, so each of the thirty events is equally likely.
        townText += "\n\n<color=black><b>Town Event:</b></color> " + townEvent[UnityEngine.Random.Range(0, townEvent.Length)];
        townText += getCrime();
        townText += getLaw();
        // Police paragraph, patrol sentence and officer roster are joined in that order; with no
        // force, the last two are empty.
        townText += policeParagraph + patrolText + lawEnforcementAmountText;
        // These totals come from the residence pass only; seats and other buildings add no people.
        townText += "\n\n<color=black><b>Population:</b></color>\n\tHuman: " + humanPopCount + "\n\tElven: " + elfPopCount + "\n\tDwarven: " + dwarfPopCount + "\n\tHalfling: " + halflingPopCount + "\n\tGnome: " + gnomePopCount + "\n\tHalf-Elf: " + halfElfPopCount + "\n\tHalf-Orc: " + halfOrcPopCount + "\n\tDragonkin: " + dragonkinPopCount + "\n\tTiefling: " + tieflingPopCount + "\n\tTotal: " + (elfPopCount + humanPopCount + dwarfPopCount + halflingPopCount + gnomePopCount + halfElfPopCount + halfOrcPopCount + dragonkinPopCount + tieflingPopCount);

        townInformationDisplay.GetComponentInChildren<Text>().text = townText;
        // Stored so UpdateTownDisplayOnLoad can show the same text without regenerating the town.
        Managers.Town.SetTownInfo(townText);

        
        Texture2D tempTile = grassIcon;
        // Each grid cell is 32 by 32 pixels, in RGBA32 with no mipmaps.
        Texture2D townMap = new Texture2D(Managers.Town.GetTownTiles().GetLength(0) * 32, Managers.Town.GetTownTiles().GetLength(1) * 32, TextureFormat.RGBA32, false);

        // Rotation and scale are reset before the new map is shown.
        townButton.GetComponent<RectTransform>().localRotation = Quaternion.identity;
        mapContent.transform.localScale = new Vector3(1, 1, 1);

        // The sprite wraps this texture before its pixels are written. Apply at the end pushes the
        // finished pixels into the texture the sprite uses. The last map's sprite and texture go.
        if (townMapSprite != null) { Destroy(townMapSprite.texture); Destroy(townMapSprite); }
        townButton.GetComponent<Image>().sprite = townMapSprite = Sprite.Create(townMap, new Rect(0, 0, townMap.width, townMap.height), new Vector2(0.5f, 0.5f));

        for (x = 0; x < Managers.Town.GetTownTiles().GetLength(0); x++)
        {
            for (y = 0; y < Managers.Town.GetTownTiles().GetLength(1); y++)
            {
                // Maps each stored icon name to a texture. Names not listed fall back to
                // grassIcon. "blank" gives null, so the other footprint cells of a multi-tile
                // building are skipped and keep whatever the origin's icon painted over them.
                switch (Managers.Town.GetTownIcon(x, y))
                {
                    case "blank": tempTile = null; break;
                    case "bridgeHorizontalIcon": tempTile = bridgeHorizontalIcon; break;
                    case "bridgeVerticalIcon": tempTile = bridgeVerticalIcon; break;
                    case "gateIcon": tempTile = gateIcon; break;
                    case "grassIcon": tempTile = grassIcon; break;
                    case "roadHorizontalIcon": tempTile = roadHorizontalIcon; break;
                    case "roadVerticalIcon": tempTile = roadVerticalIcon; break;
                    case "waterHorizontalIcon": tempTile = waterHorizontalIcon; break;
                    case "waterVerticalIcon": tempTile = waterVerticalIcon; break;
                    case "pitIcon": tempTile = pitIcon; break;
                    case "stoneWallIcon": tempTile = stoneWallIcon; break;
                    case "castle1x1Icon": tempTile = castle1x1Icon; break;
                    case "castle2x2Icon": tempTile = castle2x2Icon; break;
                    case "castle3x3Icon": tempTile = castle3x3Icon; break;
                    case "educationBuildingIcon": tempTile = educationBuildingIcon; break;
                    case "establishmentIcon": tempTile = establishmentIcon; break;
                    case "hiddenLocationIcon": tempTile = hiddenLocationIcon; break;
                    case "hospitalIcon": tempTile = hospitalIcon; break;
                    case "houseIcon": tempTile = houseIcon; break;
                    case "keep1x1Icon": tempTile = keep1x1Icon; break;
                    case "keep2x2Icon": tempTile = keep2x2Icon; break;
                    case "keep3x3Icon": tempTile = keep3x3Icon; break;
                    case "magicLocationIcon": tempTile = magicLocationIcon; break;
                    case "municipleBuildingIcon": tempTile = municipleBuildingIcon; break;
                    case "palace1x1Icon": tempTile = palace1x1Icon; break;
                    case "palace2x2Icon": tempTile = palace2x2Icon; break;
                    case "palace3x3Icon": tempTile = palace3x3Icon; break;
                    case "stronghold1x1Icon": tempTile = stronghold1x1Icon; break;
                    case "stronghold2x2Icon": tempTile = stronghold2x2Icon; break;
                    case "stronghold3x3Icon": tempTile = stronghold3x3Icon; break;
                    case "temple1x1Icon": tempTile = temple1x1Icon; break;
                    case "temple2x2Icon": tempTile = temple2x2Icon; break;
                    case "temple3x3Icon": tempTile = temple3x3Icon; break;
                    case "tower1x1Icon": tempTile = tower1x1Icon; break;
                    case "tower2x2Icon": tempTile = tower2x2Icon; break;
                    case "tower3x3Icon": tempTile = tower3x3Icon; break;
                    case "townHall1x1Icon": tempTile = townHall1x1Icon; break;
                    case "townHall2x2Icon": tempTile = townHall2x2Icon; break;
                    case "townHall3x3Icon": tempTile = townHall3x3Icon; break;
                    case "warehouseIcon": tempTile = warehouseIcon; break;
                    case "merchantIcon": tempTile = merchantIcon; break;
                    case "woodWallIcon": tempTile = woodWallIcon; break;
                    case "picketWallIcon": tempTile = picketWallIcon; break;
                    case "barricadeWallIcon": tempTile = barricadeWallIcon; break;
                    case "sandbagWallIcon": tempTile = sandbagWallIcon; break;
                    case "magicWallIcon": tempTile = magicWallIcon; break;
                    case "earthenWallIcon": tempTile = earthenWallIcon; break;
                    case "metalWallIcon": tempTile = metalWallIcon; break;
                    case "crossroadIcon": tempTile = crossroadIcon; break;
                    case "houseboatIcon": tempTile = houseboatIcon; break;
                    case "tentIcon": tempTile = tentIcon; break;
                    case "treetopIcon": tempTile = treetopIcon; break;
                    case "subterraneanIcon": tempTile = subterraneanIcon; break;

                    case "subterraneanMidClassIcon": tempTile = subterraneanMidClassIcon; break;
                    case "subterraneanManorIcon": tempTile = subterraneanManorIcon; break;
                    case "treetopMidClassIcon": tempTile = treetopMidClassIcon; break;
                    case "treetopManorIcon": tempTile = treetopManorIcon; break;
                    case "houseboatMidClassIcon": tempTile = houseboatMidClassIcon; break;
                    case "houseboatManorIcon": tempTile = houseboatManorIcon; break;
                    case "tentMidClassIcon": tempTile = tentMidClassIcon; break;
                    case "tentManorIcon": tempTile = tentManorIcon; break;
                    case "midClassHouseIcon": tempTile = midClassHouseIcon; break;
                    case "manorIcon": tempTile = manorIcon; break;

                    case "crossroadESW": tempTile = crossroadESW; break;
                    case "crossroadNE": tempTile = crossroadNE; break;
                    case "crossroadNES": tempTile = crossroadNES; break;
                    case "crossroadNEW": tempTile = crossroadNEW; break;
                    case "crossroadNSW": tempTile = crossroadNSW; break;
                    case "crossroadNW": tempTile = crossroadNW; break;
                    case "crossroadSE": tempTile = crossroadSE; break;
                    case "crossroadSW": tempTile = crossroadSW; break;
                    case "roadEndN": tempTile = roadEndN; break;
                    case "roadEndE": tempTile = roadEndE; break;
                    case "roadEndS": tempTile = roadEndS; break;
                    case "roadEndW": tempTile = roadEndW; break;
                    case "abandonedHouseIcon": tempTile = abandonedHouseIcon; break;
                    case "armoryIcon": tempTile = armoryIcon; break;
                    case "barracksIcon": tempTile = barracksIcon; break;
                    case "coliseum1x1Icon": tempTile = coliseum1x1Icon; break;
                    case "coliseum2x2Icon": tempTile = coliseum2x2Icon; break;
                    case "enclosureIcon": tempTile = enclosureIcon; break;
                    case "entertainmentIcon": tempTile = entertainmentIcon; break;
                    case "fountainIcon": tempTile = fountainIcon; break;
                    case "gardenIcon": tempTile = gardenIcon; break;
                    case "guardhouseIcon": tempTile = guardhouseIcon; break;
                    case "industryIcon": tempTile = industryIcon; break;
                    case "judgementZoneIcon": tempTile = judgementZoneIcon; break;
                    case "lawEnforcementIcon": tempTile = lawEnforcementIcon; break;
                    case "overgrowthIcon": tempTile = overgrowthIcon; break;
                    case "rubbleIcon": tempTile = rubbleIcon; break;
                    case "trainingYardIcon": tempTile = trainingYardIcon; break;
                    case "trashHeapIcon": tempTile = trashHeapIcon; break;
                    default: tempTile = grassIcon; break;
                }
                // null comes only from "blank", so those cells are left unpainted.
                if (tempTile != null)
                {
                    // The second grid index sets the pixel column and the first sets the pixel
                    // row, each times 32. The icon is copied at its own size, so an icon larger
                    // than 32 pixels extends into the cells after its own.
                    townMap.SetPixels32(y * 32, x * 32, tempTile.width, tempTile.height, tempTile.GetPixels32());
                }
            }
        }

        // Uploads the written pixels to the texture, without rebuilding mipmaps.
        townMap.Apply(false);

        // The title is "The " plus the size word plus the name, for example "The Village
        // Greenwatch", and that whole string is stored as the town name.
        townTitleDisplay.GetComponent<Text>().text = "The " + townSizePublic + " " + GetTownName();
        Managers.Town.SetTownName(townTitleDisplay.GetComponent<Text>().text);
        // The scroll positions are set one frame later, after this yield.
        yield return null;

        mapDisplay.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
        mapDisplay.GetComponent<ScrollRect>().horizontalNormalizedPosition = 0;
    }


    /// <summary>
    /// Rolls the kind of force, 1 to 3 helpers and 1 to 3 punishments, and returns them as one
    /// paragraph. The force sentence itself is kept in policeText.
    /// </summary>
    public string getPolice()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        string policeOfficerText = string.Empty;

        int specialistSeed = UnityEngine.Random.Range(0, 100) + 1;
        string specialistPoliceText = string.Empty;

        int punishmentSeed = UnityEngine.Random.Range(0, 100) + 1;
        string punishmentText = string.Empty;

        // Bands on 1 to 100: none 1-18, peace police 19-26, constables 27-34, militia 35-42,
        // mercenaries 43-50, soldiers 51-56, police 57, customs 58, specialised 59-60, wardens 61,
        // inquisitors 62-63, magical officers 64-80, citizens arrest 81-100.
        if (seed <= 18)
        {
            policeText = "There is no law enforcement";
        }
        else if (seed <= 26)
        {
            policeText = "There is a peace police force";
        }
        else if (seed <= 34)
        {
            policeText = "There are constables";
        }
        else if (seed <= 42)
        {
            policeText = "There is a militia";
        }
        else if (seed <= 50)
        {
            policeText = "There are mercenaries";
        }
        else if (seed <= 56)
        {
            policeText = "There are trained soldiers";
        }
        else if (seed <= 57)
        {
            policeText = "There is a police force";
        }
        else if (seed <= 58)
        {
            policeText = "There is only customs officers";
        }
        else if (seed <= 60)
        {
            policeText = "There are specialized police forces";
        }
        else if (seed <= 61)
        {
            policeText = "There are only wardens";
        }
        else if (seed <= 63)
        {
            policeText = "There are inquisitors";
        }
        else if (seed <= 80)
        {
            policeText = "There are magical enforcement officers";
        }
        else
        {
            policeText = "They use citizens arrest";
        }

        // 1 helper for rolls 1-50, 2 for 51-75, 3 for 76-100.
        int specialistCount = UnityEngine.Random.Range(0, 100) + 1;
        if (specialistCount <= 50)
        {
            specialistCount = 1;
        }
        else if (specialistCount <= 75)
        {
            specialistCount = 2;
        }
        else
        {
            specialistCount = 3;
        }
        string andText = string.Empty;
        string spText = string.Empty;
        // Each helper is rolled independently, so the same one can appear twice.
        for (int x = 0; x < specialistCount; x++)
        {
            specialistSeed = UnityEngine.Random.Range(0, 100) + 1;
            if (specialistSeed <= 10)
            {
                spText = "magic";
            }
            else if (specialistSeed <= 25)
            {
                spText = "beasts";
            }
            else if (specialistSeed <= 65)
            {
                spText = "courts";
            }
            else if (specialistSeed <= 70)
            {
                spText = "popular vote";
            }
            else if (specialistSeed <= 86)
            {
                spText = "bounties";
            }
            else if (specialistSeed <= 89)
            {
                spText = "lynch mobs";
            }
            else if (specialistSeed <= 90)
            {
                spText = "an oracle";
            }
            else
            {
                spText = "specialists";
            }
            // Each new item is put in front, with a joiner chosen by its position: one item reads
            // "A", two read "B and A", three read "C, B and A".
            if (x == 1) andText = " and ";
            if (x == 2) andText = ", ";

            specialistPoliceText = spText + andText + specialistPoliceText;
        }


        // 1 punishment for rolls 1-60, 2 for 61-80, 3 for 81-100.
        int punishmentCount = UnityEngine.Random.Range(0, 100) + 1;
        if (punishmentCount <= 60)
        {
            punishmentCount = 1;
        }
        else if (punishmentCount <= 80)
        {
            punishmentCount = 2;
        }
        else
        {
            punishmentCount = 3;
        }
        andText = string.Empty;
        string pnText = string.Empty;
        for (int x = 0; x < punishmentCount; x++)
        {
            punishmentSeed = UnityEngine.Random.Range(0, 100) + 1;
            if (punishmentSeed <= 6)
            {
                pnText = "corrections";
            }
            else if (punishmentSeed <= 8)
            {
                pnText = "slavery";
            }
            else if (punishmentSeed <= 9)
            {
                pnText = "polymorphing";
            }
            else if (punishmentSeed <= 19)
            {
                pnText = "hard labor";
            }
            else if (punishmentSeed <= 33)
            {
                pnText = "prison";
            }
            else if (punishmentSeed <= 39)
            {
                pnText = "execution";
            }
            else if (punishmentSeed <= 45)
            {
                pnText = "disfigurement";
            }
            else if (punishmentSeed <= 46)
            {
                pnText = "brainwashing";
            }
            else if (punishmentSeed <= 48)
            {
                pnText = "theological";
            }
            else if (punishmentSeed <= 54)
            {
                pnText = "torture";
            }
            else if (punishmentSeed <= 62)
            {
                pnText = "humiliation";
            }
            else if (punishmentSeed <= 70)
            {
                pnText = "banishment";
            }
            else if (punishmentSeed <= 80)
            {
                pnText = "marking or branding";
            }
            else if (punishmentSeed <= 82)
            {
                pnText = "community service";
            }
            else if (punishmentSeed <= 84)
            {
                pnText = "stoning";
            }
            else if (punishmentSeed <= 86)
            {
                pnText = "lynching";
            }
            else
            {
                pnText = "fines";
            }
            if (x == 1) andText = " and ";
            if (x == 2) andText = ", ";

            punishmentText = pnText + andText + punishmentText;
        }
        string punishmentWording = " is the punishment";
        if (punishmentCount > 1)
            punishmentWording = " are the punishments";

        // Capitalises the first letter and lowercases the rest. The list is never empty, since at
        // least one punishment is rolled. Example: "prison and fines" becomes "Prison and fines".
        punishmentText = punishmentText.Substring(0, 1).ToUpper() + punishmentText.Substring(1, punishmentText.Length - 1).ToLower();
        // Example text after the bold heading: "there are constables and courts are used to help
        // them.  Prison is the punishment used on criminals." Lowercasing happens only here, so
        // policeText itself keeps its capital letter for the checks in GenerateTown.
        return "\n\n<color=black><b>Law Enforcement:</b></color> " + policeText.ToLower() + " and " + specialistPoliceText.ToLower() + " are used to help them.  " + punishmentText + punishmentWording + " used on criminals.";
    }

    /// <summary>
    /// Rolls the main industry and the citizens' wealth. It sets industryText and the Economy
    /// paragraph in finalIndustryText, and returns industryText.
    /// </summary>
    public string getIndustry()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        int wealthSeed = UnityEngine.Random.Range(0, 100) + 1;
        // Bands on 1 to 100: farming 1-18, mining 19-26, trading 27-42, hunting 43-56, luxury 57,
        // specialty foods 58, education 59-60, tourism 61, gambling 62-63, livestock 64-80,
        // logging 81-86, medical 87-88, transportation 89-92, cosmetology 93, real estate 94-95,
        // security 96-99, magic 100.
        if (seed <= 18)
        {
            industryText = "Farming";
        }
        else if (seed <= 26)
        {
            industryText = "Mining";
        }
        else if (seed <= 42)
        {
            industryText = "Trading";
        }
        else if (seed <= 56)
        {
            industryText = "Hunting and Trapping";
        }
        else if (seed <= 57)
        {
            industryText = "Luxury Goods";
        }
        else if (seed <= 58)
        {
            industryText = "Specialty Foods";
        }
        else if (seed <= 60)
        {
            industryText = "Education";
        }
        else if (seed <= 61)
        {
            industryText = "Tourism";
        }
        else if (seed <= 63)
        {
            industryText = "Gambling";
        }
        else if (seed <= 80)
        {
            industryText = "Livestock";
        }
        else if (seed <= 86)
        {
            industryText = "Logging";
        }
        else if (seed <= 88)
        {
            industryText = "Medical Services";
        }
        else if (seed <= 92)
        {
            industryText = "Transportation";
        }
        else if (seed <= 93)
        {
            industryText = "Cosmetology";
        }
        else if (seed <= 95)
        {
            industryText = "Real Estate";
        }
        else if (seed <= 99)
        {
            industryText = "Security Services";
        }
        else
        {
            industryText = "Magic";
        }

        string wealthText = string.Empty;
        // Wealth bands: destitute 1-8, impoverished 9-22, poor 23-38, average 39-71, flourishing
        // 72-84, prosperous 85-92, rich 93-96, wealthy 97-99, loaded 100.
        if (wealthSeed <= 8)
        {
            wealthText = "Destitute";
        }
        else if (wealthSeed <= 22)
        {
            wealthText = "Impoverished";
        }
        else if (wealthSeed <= 38)
        {
            wealthText = "Poor";
        }
        else if (wealthSeed <= 71)
        {
            wealthText = "an Average Wealth";
        }
        else if (wealthSeed <= 84)
        {
            wealthText = "Flourishing";
        }
        else if (wealthSeed <= 92)
        {
            wealthText = "Prosperous";
        }
        else if (wealthSeed <= 96)
        {
            wealthText = "Rich";
        }
        else if (wealthSeed <= 99)
        {
            wealthText = "Wealthy";
        }
        else
        {
            wealthText = "Loaded";
        }

        // Example: Trading with a wealth roll of 50 gives "The major source of income is trading.
        // The citizenry are an average wealth."
        finalIndustryText = "\n\n<color=black><b>Economy:</b></color> The major source of income is " + industryText.ToLower() + ".  The citizenry are " + wealthText.ToLower() + ".";
        return industryText;
    }

    /// <summary>
    /// Picks a building material from the table for townIntegrationPublic and sets archIcon. Stone,
    /// Wooden and Adobe use houseIcon; the others have their own icon. With no matching table, it
    /// returns an empty word and leaves archIcon as it was.
    /// </summary>
    public string getArcitecture()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        string arcitectureText = string.Empty;

        if (townIntegrationPublic.Equals("Human"))
        {
            if (seed <= 30)
            {
                arcitectureText = "Stone";
                archIcon = "houseIcon";
            }
            else if (seed <= 70)
            {
                arcitectureText = "Wooden";
                archIcon = "houseIcon";
            }
            else if (seed <= 74)
            {
                arcitectureText = "Tent";
                archIcon = "tentIcon";
            }
            else if (seed <= 85)
            {
                arcitectureText = "Adobe";
                archIcon = "houseIcon";
            }
            else if (seed <= 88)
            {
                arcitectureText = "Treetop";
                archIcon = "treetopIcon";
            }
            else if (seed <= 99)
            {
                arcitectureText = "Subterranean";
                archIcon = "subterraneanIcon";
            }
            else
            {
                arcitectureText = "Houseboat";
                archIcon = "houseboatIcon";
            }
        }
        // The Elven table favours wooden (18-67) and treetop (79-98).
        if (townIntegrationPublic.Equals("Elven"))
        {
            if (seed <= 17)
            {
                arcitectureText = "Stone";
                archIcon = "houseIcon";
            }
            else if (seed <= 67)
            {
                arcitectureText = "Wooden";
                archIcon = "houseIcon";
            }
            else if (seed <= 71)
            {
                arcitectureText = "Tent";
                archIcon = "tentIcon";
            }
            else if (seed <= 78)
            {
                arcitectureText = "Adobe";
                archIcon = "houseIcon";
            }
            else if (seed <= 98)
            {
                arcitectureText = "Treetop";
                archIcon = "treetopIcon";
            }
            else if (seed <= 99)
            {
                arcitectureText = "Subterranean";
                archIcon = "subterraneanIcon";
            }
            else
            {
                arcitectureText = "Houseboat";
                archIcon = "houseboatIcon";
            }
        }
        // The Dwarvish table favours subterranean (55-99) and stone (1-25).
        if (townIntegrationPublic.Equals("Dwarvish"))
        {
            if (seed <= 25)
            {
                arcitectureText = "Stone";
                archIcon = "houseIcon";
            }
            else if (seed <= 34)
            {
                arcitectureText = "Wooden";
                archIcon = "houseIcon";
            }
            else if (seed <= 38)
            {
                arcitectureText = "Tent";
                archIcon = "tentIcon";
            }
            else if (seed <= 53)
            {
                arcitectureText = "Adobe";
                archIcon = "houseIcon";
            }
            else if (seed <= 54)
            {
                arcitectureText = "Treetop";
                archIcon = "treetopIcon";
            }
            else if (seed <= 99)
            {
                arcitectureText = "Subterranean";
                archIcon = "subterraneanIcon";
            }
            else
            {
                arcitectureText = "Houseboat";
                archIcon = "houseboatIcon";
            }
        }
        // In the Halfling table, tent (26-50) and subterranean (69-93) lead, and houseboat takes
        // 94-100.
        if (townIntegrationPublic.Equals("Halfling"))
        {
            if (seed <= 10)
            {
                arcitectureText = "Stone";
                archIcon = "houseIcon";
            }
            else if (seed <= 25)
            {
                arcitectureText = "Wooden";
                archIcon = "houseIcon";
            }
            else if (seed <= 50)
            {
                arcitectureText = "Tent";
                archIcon = "tentIcon";
            }
            else if (seed <= 65)
            {
                arcitectureText = "Adobe";
                archIcon = "houseIcon";
            }
            else if (seed <= 68)
            {
                arcitectureText = "Treetop";
                archIcon = "treetopIcon";
            }
            else if (seed <= 93)
            {
                arcitectureText = "Subterranean";
                archIcon = "subterraneanIcon";
            }
            else
            {
                arcitectureText = "Houseboat";
                archIcon = "houseboatIcon";
            }
        }
        // In the Gnomish table, subterranean (65-99) leads.
        if (townIntegrationPublic.Equals("Gnomish"))
        {
            if (seed <= 10)
            {
                arcitectureText = "Stone";
                archIcon = "houseIcon";
            }
            else if (seed <= 34)
            {
                arcitectureText = "Wooden";
                archIcon = "houseIcon";
            }
            else if (seed <= 49)
            {
                arcitectureText = "Tent";
                archIcon = "tentIcon";
            }
            else if (seed <= 59)
            {
                arcitectureText = "Adobe";
                archIcon = "houseIcon";
            }
            else if (seed <= 64)
            {
                arcitectureText = "Treetop";
                archIcon = "treetopIcon";
            }
            else if (seed <= 99)
            {
                arcitectureText = "Subterranean";
                archIcon = "subterraneanIcon";
            }
            else
            {
                arcitectureText = "Houseboat";
                archIcon = "houseboatIcon";
            }
        }
        // In the Orcish table, tent (37-66) and wooden (11-36) lead.
        if (townIntegrationPublic.Equals("Orcish"))
        {
            if (seed <= 10)
            {
                arcitectureText = "Stone";
                archIcon = "houseIcon";
            }
            else if (seed <= 36)
            {
                arcitectureText = "Wooden";
                archIcon = "houseIcon";
            }
            else if (seed <= 66)
            {
                arcitectureText = "Tent";
                archIcon = "tentIcon";
            }
            else if (seed <= 86)
            {
                arcitectureText = "Adobe";
                archIcon = "houseIcon";
            }
            else if (seed <= 89)
            {
                arcitectureText = "Treetop";
                archIcon = "treetopIcon";
            }
            else if (seed <= 99)
            {
                arcitectureText = "Subterranean";
                archIcon = "subterraneanIcon";
            }
            else
            {
                arcitectureText = "Houseboat";
                archIcon = "houseboatIcon";
            }
        }
        return arcitectureText;
    }

    /// <summary>
    /// Rolls alignment, form, ideology, seat style and attitude as five independent 1 to 100 rolls,
    /// and returns the Government paragraph. It also sets alignmentText, govenmentCenterText,
    /// townGovernmentBuildingIcon and governmentSize; the last two depend on townSizePublic being
    /// set first.
    /// </summary>
    public string getGovernment()
    {
        int govSeed = UnityEngine.Random.Range(0, 100) + 1;
        alignmentText = string.Empty;

        int formSeed = UnityEngine.Random.Range(0, 100) + 1;
        string formText = string.Empty;

        int ideology = UnityEngine.Random.Range(0, 100) + 1;
        string ideologyText = string.Empty;

        int style = UnityEngine.Random.Range(0, 100) + 1;

        int altruism = UnityEngine.Random.Range(0, 100) + 1;
        string altruismText = string.Empty;

        // Alignment bands: lawful good 1-35, neutral good 36-39, chaotic good 40-41, lawful
        // neutral 42-61, neutral 62-63, chaotic neutral 64, lawful evil 65-90, neutral evil 91-98,
        // chaotic evil 99-100.
        if (govSeed <= 35)
        {
            alignmentText = "Lawful Good";
        }
        else if (govSeed <= 39)
        {
            alignmentText = "Neutral Good";
        }
        else if (govSeed <= 41)
        {
            alignmentText = "Chaotic Good";
        }
        else if (govSeed <= 61)
        {
            alignmentText = "Lawful Neutral";
        }
        else if (govSeed <= 63)
        {
            alignmentText = "Neutral";
        }
        else if (govSeed <= 64)
        {
            alignmentText = "Chaotic Neutral";
        }
        else if (govSeed <= 90)
        {
            alignmentText = "Lawful Evil";
        }
        else if (govSeed <= 98)
        {
            alignmentText = "Neutral Evil";
        }
        else
        {
            alignmentText = "Chaotic Evil";
        }

        // Nineteen forms of government; feudalism (24-39) and monarchy (61-71) have the widest
        // bands.
        if (formSeed <= 10)
        {
            formText = "Autocracy (one person with absolute power)";
        }
        else if (formSeed <= 14)
        {
            formText = "Bureaucracy (run by state officials)";
        }
        else if (formSeed <= 20)
        {
            formText = "Confederacy (alliance of states)";
        }
        else if (formSeed <= 23)
        {
            formText = "Democracy (system of government by the whole population)";
        }
        else if (formSeed <= 39)
        {
            formText = "Feudalism (lands divided and ruled by nobility)";
        }
        else if (formSeed <= 41)
        {
            formText = "Gerontocracy (leadership reserved for elders)";
        }
        else if (formSeed <= 50)
        {
            formText = "Hierarchy (people ranked according to status or authority)";
        }
        else if (formSeed <= 51)
        {
            formText = "Kleptocracy (ruled by thieves)";
        }
        else if (formSeed <= 54)
        {
            formText = "Meritocracy (holding of power by people selected on the basis of their ability)";
        }
        else if (formSeed <= 60)
        {
            formText = "Militocracy (political power resides with the military)";
        }
        else if (formSeed <= 71)
        {
            formText = "Monarchy (hereditary government in which one person reigns)";
        }
        else if (formSeed <= 75)
        {
            formText = "Oligarchy (governed by a small group of people)";
        }
        else if (formSeed <= 77)
        {
            formText = "Plutocracy (governed by the wealthy)";
        }
        else if (formSeed <= 84)
        {
            formText = "Republic (governed by the people and their elected representatives)";
        }
        else if (formSeed <= 86)
        {
            formText = "Diarchy (governed by two independent authorities)";
        }
        else if (formSeed <= 91)
        {
            formText = "Theocracy (governed by priests in the name of a diety)";
        }
        else if (formSeed <= 96)
        {
            formText = "Dictatorship (government in which one person reigns by force)";
        }
        else if (formSeed <= 99)
        {
            formText = "Magocracy (governed by a practitioner of magic)";
        }
        else
        {
            formText = "Anarchism (abolition of government and the organization of society on a cooperative basis)";
        }

        // Ten ideologies. Matriarchal, patriarchal, egalitarian and liberal take 15 rolls each;
        // socialist and communist take 14 each.
        if (ideology <= 15)
        {
            ideologyText = "Matriarchal (Female Biased)";
        }
        else if (ideology <= 30)
        {
            ideologyText = "Patriarchal (Male Biased)";
        }
        else if (ideology <= 45)
        {
            ideologyText = "Egalitarian (Everything is Equal)";
        }
        else if (ideology <= 48)
        {
            ideologyText = "Fatalist (Fate Rules)";
        }
        else if (ideology <= 49)
        {
            ideologyText = "Nihilist (All must be Destroyed Periodically)";
        }
        else if (ideology <= 52)
        {
            ideologyText = "Absolutist (Absolute Principles)";
        }
        else if (ideology <= 57)
        {
            ideologyText = "Ceasaropapism (Head of Church and State are the Same)";
        }
        else if (ideology <= 72)
        {
            ideologyText = "Liberal (Liberty and Equality)";
        }
        else if (ideology <= 86)
        {
            ideologyText = "Socialist (Shared Resources)";
        }
        else
        {
            ideologyText = "Communist (Everything belongs to Everyone)";
        }

        // Seat style. Castle (1-15), keep, town hall, palace, stronghold, temple and tower are 2
        // by 2 in a village or town and 3 by 3 in a city. If townSizePublic is none of those three
        // words, these styles keep the icon and size from the previous call.
        if (style <= 15)
        {
            govenmentCenterText = "Castle";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "castle2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "castle3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 27)
        {
            govenmentCenterText = "Keep";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "keep2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "keep3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 42)
        {
            govenmentCenterText = "Town Hall";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "townHall2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "townHall3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 51)
        {
            // Rolls 43-51. The label is plural; GenerateTown makes it singular and places 2 to 5
            // one-tile buildings.
            govenmentCenterText = "Municiple Buildings";
            townGovernmentBuildingIcon = "municipleBuildingIcon";
            governmentSize = 1;
        }
        else if (style <= 52)
        {
            govenmentCenterText = "Hidden Location";
            townGovernmentBuildingIcon = "hiddenLocationIcon";
            governmentSize = 1;
        }
        else if (style <= 64)
        {
            govenmentCenterText = "Palace";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "palace2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "palace3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 73)
        {
            govenmentCenterText = "Stronghold";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "stronghold2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "stronghold3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 78)
        {
            govenmentCenterText = "House";
            townGovernmentBuildingIcon = "houseIcon";
            governmentSize = 1;
        }
        else if (style <= 87)
        {
            govenmentCenterText = "Temple";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "temple2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "temple3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 93)
        {
            govenmentCenterText = "Tower";
            switch (townSizePublic)
            {
                case "Village":
                case "Town":
                    townGovernmentBuildingIcon = "tower2x2Icon";
                    governmentSize = 2;
                    break;
                case "City":
                    townGovernmentBuildingIcon = "tower3x3Icon";
                    governmentSize = 3;
                    break;
            }
        }
        else if (style <= 99)
        {
            govenmentCenterText = "Establishment";
            townGovernmentBuildingIcon = "establishmentIcon";
            governmentSize = 1;
        }
        else
        {
            govenmentCenterText = "Magical Area";
            townGovernmentBuildingIcon = "magicLocationIcon";
            governmentSize = 1;
        }

        // Attitude to the citizens: hates 1-14, loves 15-28, buddy 29-30, dislikes 31-55, likes
        // 56-80, strike 81-82, mass murder 83-84, ignoring 85-94, enslaving 95-100.
        if (altruism <= 14)
        {
            altruismText = "Hates";
        }
        else if (altruism <= 28)
        {
            altruismText = "Loves";
        }
        else if (altruism <= 30)
        {
            altruismText = "are Buddy Buddy";
        }
        else if (altruism <= 55)
        {
            altruismText = "Dislikes";
        }
        else if (altruism <= 80)
        {
            altruismText = "Likes";
        }
        else if (altruism <= 82)
        {
            altruismText = "on Strike toward";
        }
        else if (altruism <= 84)
        {
            altruismText = "is committing Mass Murder to";
        }
        else if (altruism <= 94)
        {
            altruismText = "is Ignoring";
        }
        else
        {
            altruismText = "is Enslaving";
        }

        // The plural "Municiple Buildings" takes no article; every other seat reads as "from a
        // castle" and so on.
        string loc = "a ";
        if (govenmentCenterText.Equals("Municiple Buildings"))
        {
            loc = string.Empty;
        }
        // Example: "A lawful good monarchy (...) with a liberal (...) idealology.  The ruling
        // Government operates from a keep.  The Government likes the common citizenry."
        return "\n\n<color=black><b>Government:</b></color> A " + alignmentText.ToLower() + " " + formText.ToLower() + " with a " + ideologyText.ToLower() + " idealology.  The ruling Government operates from " + loc + govenmentCenterText.ToLower() + ".  The Government " + altruismText.ToLower() + " the common citizenry.";
    }

    /// <summary>
    /// Rolls the water source and sets isRiver, which is true only for rolls 1-34. Other bands:
    /// well 35-68, spring 69-83, aqueduct 84-93, magic 94, fog condenser 95, rain 96-100. Returns,
    /// for example, "a well provides water".
    /// </summary>
    public string getWaterSource()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        string waterResult = string.Empty;

        if (seed <= 34)
        {
            waterResult = "a river";
            isRiver = true;
        }
        else if (seed <= 68)
        {
            waterResult = "a well";
            isRiver = false;
        }
        else if (seed <= 83)
        {
            waterResult = "a spring";
            isRiver = false;
        }
        else if (seed <= 93)
        {
            waterResult = "an aqueduct";
            isRiver = false;
        }
        else if (seed <= 94)
        {
            waterResult = "magic";
            isRiver = false;
        }
        else if (seed <= 95)
        {
            waterResult = "a fog condenser";
            isRiver = false;
        }
        else
        {
            waterResult = "rain collection";
            isRiver = false;
        }

        waterResult += " provides water";
        return waterResult;
    }

    /// <summary>
    /// Picks a wall by walking seventeen cumulative weights chosen by townIntegration; the first
    /// band containing the 1 to 100 roll wins. Each of the six tables sums to 100, so a listed race
    /// always lands in a band. An unlisted one has all weights at 0 and gets the error text,
    /// leaving the flags as they were.
    /// </summary>
    public string getWallType(string townIntegration)
    {
        string wallResult = string.Empty;

        // assign % chance to each section

        int w1 = 0; // % chance for no wall
        int w2 = 0;
        int w3 = 0;
        int w4 = 0;
        int w5 = 0;
        int w6 = 0;
        int w7 = 0;
        int w8 = 0;
        int w9 = 0;
        int w10 = 0;
        int w11 = 0;
        int w12 = 0;
        int w13 = 0;
        int w14 = 0;
        int w15 = 0;
        int w16 = 0;
        int w17 = 0;

        // Example: Human, roll 20. 20 is above 10 (no wall) and above 19 (wooden), but 20 is at
        // most 26, so the result is a stone wall.
        if (townIntegration.Equals("Human"))
        {
            w1 = 10;
            w2 = 9;
            w3 = 7;
            w4 = 3;
            w5 = 3;
            w6 = 8;
            w7 = 1;
            w8 = 8;
            w9 = 7;
            w10 = 9;
            w11 = 8;
            w12 = 7;
            w13 = 9;
            w14 = 5;
            w15 = 5;
            w16 = 1;
            w17 = 0;
        }
        if (townIntegration.Equals("Elven"))
        {
            w1 = 8;
            w2 = 11;
            w3 = 5;
            w4 = 11;
            w5 = 8;
            w6 = 5;
            w7 = 5;
            w8 = 10;
            w9 = 5;
            w10 = 5;
            w11 = 10;
            w12 = 5;
            w13 = 5;
            w14 = 3;
            w15 = 3;
            w16 = 1;
            w17 = 0;
        }
        if (townIntegration.Equals("Dwarvish"))
        {
            // Dwarvish is the only table with weight on the metal wall: 2, for rolls 99-100.
            w1 = 1;
            w2 = 3;
            w3 = 14;
            w4 = 1;
            w5 = 9;
            w6 = 8;
            w7 = 1;
            w8 = 3;
            w9 = 13;
            w10 = 10;
            w11 = 3;
            w12 = 13;
            w13 = 10;
            w14 = 3;
            w15 = 3;
            w16 = 3;
            w17 = 2;
        }
        if (townIntegration.Equals("Halfling"))
        {
            w1 = 15;
            w2 = 5;
            w3 = 3;
            w4 = 3;
            w5 = 3;
            w6 = 9;
            w7 = 1;
            w8 = 5;
            w9 = 4;
            w10 = 9;
            w11 = 5;
            w12 = 3;
            w13 = 9;
            w14 = 9;
            w15 = 9;
            w16 = 8;
            w17 = 0;
        }
        if (townIntegration.Equals("Gnomish"))
        {
            w1 = 5;
            w2 = 7;
            w3 = 5;
            w4 = 3;
            w5 = 3;
            w6 = 8;
            w7 = 10;
            w8 = 7;
            w9 = 5;
            w10 = 9;
            w11 = 7;
            w12 = 5;
            w13 = 9;
            w14 = 7;
            w15 = 7;
            w16 = 3;
            w17 = 0;
        }
        if (townIntegration.Equals("Orcish"))
        {
            w1 = 15;
            w2 = 5;
            w3 = 3;
            w4 = 2;
            w5 = 2;
            w6 = 9;
            w7 = 1;
            w8 = 3;
            w9 = 2;
            w10 = 9;
            w11 = 5;
            w12 = 3;
            w13 = 9;
            w14 = 12;
            w15 = 12;
            w16 = 8;
            w17 = 0;
        }

        int wallSeed = UnityEngine.Random.Range(0, 100) + 1;
        int wallFlag = 0;

        if (wallSeed <= wallFlag + w1)
        {
            wallResult = "no wall";
            isWall = false;
            isPit = false;
            isMoat = false;
        }
        else
        {
            // From here on, each step adds the weight just passed, so the test for band k is roll
            // <= w1 + ... + wk.
            wallFlag += w1;
            if (wallSeed <= wallFlag + w2)
            {
                wallResult = "wooden wall";
                isWall = true;
                isPit = false;
                isMoat = false;
                wallIcon = "woodWallIcon";
            }
            else
            {
                wallFlag += w2;
                if (wallSeed <= wallFlag + w3)
                {
                    wallResult = "stone wall";
                    isWall = true;
                    isPit = false;
                    isMoat = false;
                    wallIcon = "stoneWallIcon";
                }
                else
                {
                    wallFlag += w3;
                    if (wallSeed <= wallFlag + w4)
                    {
                        wallResult = "magically enchanted wooden wall";
                        isWall = true;
                        isPit = false;
                        isMoat = false;
                        wallIcon = "woodWallIcon";
                    }
                    else
                    {
                        wallFlag += w4;
                        if (wallSeed <= wallFlag + w5)
                        {
                            wallResult = "magically enchanted stone wall";
                            isWall = true;
                            isPit = false;
                            isMoat = false;
                            wallIcon = "stoneWallIcon";
                        }
                        else
                        {
                            wallFlag += w5;
                            if (wallSeed <= wallFlag + w6)
                            {
                                wallResult = "earthen wall";
                                isWall = true;
                                isPit = false;
                                isMoat = false;
                                wallIcon = "earthenWallIcon";
                            }
                            else
                            {
                                wallFlag += w6;
                                if (wallSeed <= wallFlag + w7)
                                {
                                    wallResult = "magical wall";
                                    isWall = true;
                                    isPit = false;
                                    isMoat = false;
                                    wallIcon = "magicWallIcon";
                                }
                                else
                                {
                                    wallFlag += w7;
                                    if (wallSeed <= wallFlag + w8)
                                    {
                                        wallResult = "wooden wall with a moat";
                                        isWall = true;
                                        isPit = false;
                                        isMoat = true;
                                        wallIcon = "woodWallIcon";
                                    }
                                    else
                                    {
                                        wallFlag += w8;
                                        if (wallSeed <= wallFlag + w9)
                                        {
                                            wallResult = "stone wall with a moat";
                                            isWall = true;
                                            isPit = false;
                                            isMoat = true;
                                            wallIcon = "stoneWallIcon";
                                        }
                                        else
                                        {
                                            wallFlag += w9;
                                            if (wallSeed <= wallFlag + w10)
                                            {
                                                wallResult = "earthen wall with a moat";
                                                isWall = true;
                                                isPit = false;
                                                isMoat = true;
                                                wallIcon = "earthenWallIcon";
                                            }
                                            else
                                            {
                                                wallFlag += w10;
                                                if (wallSeed <= wallFlag + w11)
                                                {
                                                    wallResult = "wooden wall with a pit";
                                                    isWall = true;
                                                    isPit = true;
                                                    isMoat = false;
                                                    wallIcon = "woodWallIcon";
                                                }
                                                else
                                                {
                                                    wallFlag += w11;
                                                    if (wallSeed <= wallFlag + w12)
                                                    {
                                                        wallResult = "stone wall with a pit";
                                                        isWall = true;
                                                        isPit = true;
                                                        isMoat = false;
                                                        wallIcon = "stoneWallIcon";
                                                    }
                                                    else
                                                    {
                                                        wallFlag += w12;
                                                        if (wallSeed <= wallFlag + w13)
                                                        {
                                                            wallResult = "earthen wall with a pit";
                                                            isWall = true;
                                                            isPit = true;
                                                            isMoat = false;
                                                            wallIcon = "earthenWallIcon";
                                                        }
                                                        else
                                                        {
                                                            wallFlag += w13;
                                                            if (wallSeed <= wallFlag + w14)
                                                            {
                                                                wallResult = "picketed wall";
                                                                isWall = true;
                                                                isPit = false;
                                                                isMoat = false;
                                                                wallIcon = "picketWallIcon";
                                                            }
                                                            else
                                                            {
                                                                wallFlag += w14;
                                                                if (wallSeed <= wallFlag + w15)
                                                                {
                                                                    wallResult = "barracade wall";
                                                                    isWall = true;
                                                                    isPit = false;
                                                                    isMoat = false;
                                                                    wallIcon = "barricadeWallIcon";
                                                                }
                                                                else
                                                                {
                                                                    wallFlag += w15;
                                                                    if (wallSeed <= wallFlag + w16)
                                                                    {
                                                                        wallResult = "sandbag wall";
                                                                        isWall = true;
                                                                        isPit = false;
                                                                        isMoat = false;
                                                                        wallIcon = "sandbagWallIcon";
                                                                    }
                                                                    else
                                                                    {
                                                                        wallFlag += w16;
                                                                        if (wallSeed <= wallFlag + w17)
                                                                        {
                                                                            wallResult = "metal wall";
                                                                            isWall = true;
                                                                            isPit = false;
                                                                            isMoat = false;
                                                                            wallIcon = "metalWallIcon";
                                                                        }
                                                                        else
                                                                        {
                                                                            // Reached only when the roll exceeds the summed
                                                                            // weights, which for the six tables happens only
                                                                            // when all weights are 0. wallType then takes this
                                                                            // text.
                                                                            wallResult = "WALL ERROR: " + wallSeed;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        // Height prefix in feet, with none for no wall or a picketed wall: 4 to 8 for rolls up to
        // 70, 9 to 15 up to 95, 16 to 24 up to 99, and 25 to 50 on 100.
        int wallHeightModSeed = UnityEngine.Random.Range(0, 100) + 1;
        string wallHeightMod = string.Empty;
        if (wallResult.Equals("no wall"))
        {
            wallHeightMod = string.Empty;
        }
        else if (wallResult.Equals("picketed wall"))
        {
            wallHeightMod = string.Empty;
        }
        else if (wallHeightModSeed <= 70)
        {
            wallHeightMod = string.Empty + ((UnityEngine.Random.Range(0, 5) + 4) + "' ");
        }
        else if (wallHeightModSeed <= 95)
        {
            wallHeightMod = string.Empty + ((UnityEngine.Random.Range(0, 7) + 9) + "' ");
        }
        else if (wallHeightModSeed <= 99)
        {
            wallHeightMod = string.Empty + ((UnityEngine.Random.Range(0, 9) + 16) + "' ");
        }
        else
        {
            wallHeightMod = string.Empty + ((UnityEngine.Random.Range(0, 26) + 25) + "' ");
        }

        // wallType is the name with a capital first letter, for example "Stone wall with a moat".
        // The returned phrase keeps lower case and gains the height, for example "a 12' stone wall
        // with a moat".
        wallType = wallResult.Substring(0, 1).ToUpper() + wallResult.Substring(1);
        wallResult = "a " + wallHeightMod + wallResult;

        return wallResult;
    }

    /// <summary>
    /// Draws one resident race from the table for townIntegrationPublic. The majority race has
    /// weight 77 and the rest share 23. Each table sums to 100, so "RACE ERROR" is returned only
    /// when no table matched.
    /// </summary>
    public string getCitizenRace()
    {
        int w1 = 0; //elf
        int w2 = 0; //human
        int w3 = 0; //dwarf
        int w4 = 0; //halfling
        int w5 = 0; //gnome
        int w6 = 0; //half-orc
        int w7 = 0; //dragonkin
        int w8 = 0; //tiefling
        int w9 = 0; //half-Elf

        if (townIntegrationPublic.Equals("Human"))
        {
            w1 = 5;
            w2 = 77;
            w3 = 3;
            w4 = 9;
            w5 = 2;
            w6 = 1;
            w7 = 1;
            w8 = 1;
            w9 = 1;
        }
        if (townIntegrationPublic.Equals("Elven"))
        {
            w1 = 77;
            w2 = 9;
            w3 = 3;
            w4 = 5;
            w5 = 2;
            w6 = 1;
            w7 = 1;
            w8 = 1;
            w9 = 1;
        }
        if (townIntegrationPublic.Equals("Dwarvish"))
        {
            w1 = 3;
            w2 = 9;
            w3 = 77;
            w4 = 5;
            w5 = 2;
            w6 = 1;
            w7 = 1;
            w8 = 1;
            w9 = 1;
        }
        if (townIntegrationPublic.Equals("Halfling"))
        {
            w1 = 5;
            w2 = 9;
            w3 = 3;
            w4 = 77;
            w5 = 2;
            w6 = 1;
            w7 = 1;
            w8 = 1;
            w9 = 1;
        }
        if (townIntegrationPublic.Equals("Gnomish"))
        {
            w1 = 3;
            w2 = 9;
            w3 = 2;
            w4 = 5;
            w5 = 77;
            w6 = 1;
            w7 = 1;
            w8 = 1;
            w9 = 1;
        }
        if (townIntegrationPublic.Equals("Orcish"))
        {
            w1 = 3;
            w2 = 9;
            w3 = 2;
            w4 = 5;
            w5 = 1;
            w6 = 77;
            w7 = 1;
            w8 = 1;
            w9 = 1;
        }

        // Example: Human town, roll 50. Elf takes 1-5, so 50 passes; human takes 6-82, so "Human"
        // is returned.
        int raceSeed = UnityEngine.Random.Range(0, 100) + 1;
        int raceFlag = 0;

        if (raceSeed <= raceFlag + w1)
        {
            return "Elven";
        }
        else
        {
            raceFlag += w1;
        }

        if (raceSeed <= raceFlag + w2)
        {
            return "Human";
        }
        else
        {
            raceFlag += w2;
        }

        if (raceSeed <= raceFlag + w3)
        {
            return "Dwarven";
        }
        else
        {
            raceFlag += w3;
        }

        if (raceSeed <= raceFlag + w4)
        {
            return "Halfling";
        }
        else
        {
            raceFlag += w4;
        }

        if (raceSeed <= raceFlag + w5)
        {
            return "Gnome";
        }
        else
        {
            raceFlag += w5;
        }

        if (raceSeed <= raceFlag + w6)
        {
            return "Orc";
        }
        else
        {
            raceFlag += w6;
        }

        if (raceSeed <= raceFlag + w7)
        {
            return "Dragonkind";
        }
        else
        {
            raceFlag += w7;
        }

        if (raceSeed <= raceFlag + w8)
        {
            return "Tiefling";
        }
        else
        {
            raceFlag += w8;
        }

        if (raceSeed <= raceFlag + w9)
        {
            return "Half-Elven";
        }
        else
        {
            raceFlag += w9;
        }

        return "RACE ERROR";
    }

    /// <summary>
    /// Needs a two-word alignment such as "Lawful Good" (true neutral, "Neutral", is taken as
    /// "Neutral Neutral", as PlayerManager.GetDiety reads it). Anything else is logged and returns
    /// an error string instead of a deity.
    /// </summary>
    public string getDiety()
    {
        string[] alignmentArray = (alignmentText.Equals("Neutral") ? "Neutral Neutral" : alignmentText).Split(' ');
        if (alignmentArray.Length != 2)
        {
            Debug.Log(alignmentText);
            return "DIETY ERROR";
        }

        // Example: "Lawful Evil" becomes Managers.Player.GetDiety("Lawful", "Evil").
        return Managers.Player.GetDiety(alignmentArray[0], alignmentArray[1]);
    }

    /// <summary>
    /// Builds the Common Citizenry paragraph from four independent rolls, joined as hygiene,
    /// attitude to the government, religion and mood. The religion line calls getDiety, so
    /// alignmentText must already be set.
    /// </summary>
    public string getCitizenData()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        string loveText = string.Empty;

        // Attitude bands: hates 1-14, loves 15-28, zealot 29-30, dislikes 31-55, likes 56-80,
        // rebelling 81-86, picketing 87-96, ignoring 97-98, controlling 99-100.
        if (seed <= 14)
        {
            loveText = "  Everyone hates the government.";
        }
        else if (seed <= 28)
        {
            loveText = "  Everyone loves the government.";
        }
        else if (seed <= 30)
        {
            loveText = "  Everyone is a governmental zealot.";
        }
        else if (seed <= 55)
        {
            loveText = "  Everyone dislikes the government.";
        }
        else if (seed <= 80)
        {
            loveText = "  Everyone likes the government.";
        }
        else if (seed <= 86)
        {
            loveText = "  Everyone is rebelling against the government.";
        }
        else if (seed <= 96)
        {
            loveText = "  Everyone is picketing.";
        }
        else if (seed <= 98)
        {
            loveText = "  Everyone is ignoring the government.";
        }
        else
        {
            loveText = "  The people are controlling the government.";
        }

        string hygieneText = string.Empty;
        seed = UnityEngine.Random.Range(0, 100) + 1;

        // Hygiene: sickness 1-3, clean 4-23, obsessive 24, epidemic 25, filthy 26-50, average
        // 51-100. These sentences have no leading spaces because they come first after the
        // heading.
        if (seed <= 3)
        {
            hygieneText = "Are experiencing rampant sickness.";
        }
        else if (seed <= 23)
        {
            hygieneText = "Are clean and hygienic.";
        }
        else if (seed <= 24)
        {
            hygieneText = "Are obsessive with cleanliness and hygiene.";
        }
        else if (seed <= 25)
        {
            hygieneText = "Are experiencing an epidemic.";
        }
        else if (seed <= 50)
        {
            hygieneText = "Are filthy because they never wash themselves.";
        }
        else if (seed <= 100)
        {
            hygieneText = "Have average hygiene and cleanliness.";
        }

        string religiousText = string.Empty;
        seed = UnityEngine.Random.Range(0, 100) + 1;

        // Religion: atheists 1-8, zealots 9-11, minimal 12-27, regular 28-77, daily 78-92, bigots
        // 93-100.
        if (seed <= 8)
        {
            religiousText = "  Most of the people are athiests.";
        }
        else if (seed <= 11)
        {
            religiousText = "  Everyone is a zealots of " + getDiety() + ".";
        }
        else if (seed <= 27)
        {
            religiousText = "  Everyone is minimally involved with " + getDiety() + ".";
        }
        else if (seed <= 77)
        {
            religiousText = "  Everyone is regularly involved with " + getDiety() + ".";
        }
        else if (seed <= 92)
        {
            religiousText = "  Everyone is involved daily with " + getDiety() + ".";
        }
        else if (seed <= 100)
        {
            religiousText = "  Everyone worships " + getDiety() + ", but are theological biggots.";
        }

        string moodText = string.Empty;
        // The mood roll is 1 to 10; cases 1 to 9 name a mood, and 10 falls to the default,
        // prideful.
        seed = UnityEngine.Random.Range(0, 10) + 1;

        switch (seed)
        {
            case 1: moodText = "  Most of the people are happy.";
                break;
            case 2: moodText = "  Most of the people are sad.";
                break;
            case 3: moodText = "  Most of the people are angry.";
                break;
            case 4: moodText = "  Most of the people are depressed.";
                break;
            case 5: moodText = "  Most of the people are frightened.";
                break;
            case 6: moodText = "  Most of the people are elated.";
                break;
            case 7: moodText = "  Most of the people are festive.";
                break;
            case 8: moodText = "  Most of the people are bored.";
                break;
            case 9: moodText = "  Most of the people are diversive.";
                break;
            default: moodText = "  Most of the people are prideful.";
                break;
        }

        return "\n\n<color=black><b>Common Citizenry:</b></color> " + hygieneText + loveText + religiousText + moodText;
    }

    /// <summary>
    /// Rolls how common crime is, which fixes 0 to 3 gangs, then names each gang and joins them
    /// into the Crime paragraph.
    /// </summary>
    public string getCrime()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        int gangCount = 0;
        string crimeText = string.Empty;
        string gangResult = string.Empty;

        // Crime level and gang count: rampant 1-5 (2-3 gangs), barely any 6-30 (0-1), non-existent
        // 31-42 (0), important 43-52 (1-2), everyone criminal 53 (2-3), average 54-88 (1-2),
        // serious 89-100 (2-3).
        if (seed <= 5)
        {
            crimeText = "Crime is rampant.";
            gangCount = UnityEngine.Random.Range(0, 2) + 2;
        }
        else if (seed <= 30)
        {
            crimeText = "There is barely any crime.";
            gangCount = UnityEngine.Random.Range(0, 2);
        }
        else if (seed <= 42)
        {
            crimeText = "Crime is practically non existent.";
            gangCount = 0;
        }
        else if (seed <= 52)
        {
            crimeText = "Crime plays an important role in everyday life.";
            gangCount = UnityEngine.Random.Range(0, 2) + 1;
        }
        else if (seed <= 53)
        {
            crimeText = "Everyone is a criminal.";
            gangCount = UnityEngine.Random.Range(0, 2) + 2;
        }
        else if (seed <= 88)
        {
            crimeText = "An average amount of crime.";
            gangCount = UnityEngine.Random.Range(0, 2) + 1;
        }
        else if (seed <= 100)
        {
            crimeText = "Crime is at a serious level.";
            gangCount = UnityEngine.Random.Range(0, 2) + 2;
        }

        string g1 = string.Empty;
        string g2 = string.Empty;
        string g3 = string.Empty;

        for (int x = 0; x < gangCount; x++)
        {
            // The roll is 1 to 72, so every gang band, including the last one at 72, is reachable.
            seed = UnityEngine.Random.Range(0, 72) + 1;
            if (seed <= 16)
            {
                gangResult = "a gang";
            }
            else if (seed <= 29)
            {
                gangResult = "a mafia";
            }
            else if (seed <= 39)
            {
                gangResult = "a smuggling ring";
            }
            else if (seed <= 55)
            {
                gangResult = "a band of thieves";
            }
            else if (seed <= 56)
            {
                gangResult = "a band of assassins";
            }
            else if (seed <= 66)
            {
                gangResult = "an orginized group of muggers";
            }
            else if (seed <= 71)
            {
                gangResult = "a counterfeiting ring";
            }
            else if (seed <= 72)
            {
                gangResult = "an orginized group of vandals";
            }

            // Each gang goes into g1, g2 or g3 by loop position; unused slots stay empty.
            if (x == 0)
            {
                g1 = gangResult;
            }
            if (x == 1)
            {
                g2 = gangResult;
            }
            if (x == 2)
            {
                g3 = gangResult;
            }
        }

        // Only one of these four blocks runs, chosen by gangCount.
        if (gangCount == 0)
        {
            gangResult = "\n\n<color=black><b>Crime:</b></color> " + crimeText;
        }
        if (gangCount == 1)
        {
            gangResult = "\n\n<color=black><b>Crime:</b></color> " + crimeText + "  There is " + g1 + " controlling the underground.";
        }
        // Two gangs read "There is a gang.  A mafia controlling the underground." Three join the
        // first two with "and" and capitalise the third. Only the last gang named is capitalised.
        if (gangCount == 2)
        {
            g2 = g2.Substring(0, 1).ToUpper() + g2.Substring(1, g2.Length - 1);
            gangResult = "\n\n<color=black><b>Crime:</b></color> " + crimeText + "  There is " + g1 + ".  " + g2 + " controlling the underground.";
        }
        if (gangCount == 3)
        {
            g3 = g3.Substring(0, 1).ToUpper() + g3.Substring(1, g3.Length - 1);
            gangResult = "\n\n<color=black><b>Crime:</b></color> " + crimeText + "  There is " + g1 + " and " + g2 + ".  " + g3 + " controlling the underground.";
        }

        return gangResult;
    }

    /// <summary>
    /// Four independent counts of 0..3 items each, for banned goods, sanctioned goods, banned acts
    /// and sanctioned acts.
    /// </summary>
    public string getLaw()
    {
        int seed = 0;
        int bannedGoodsCount = 0;
        int sanctionedGoodsCount = 0;
        int bannedActsCount = 0;
        int sanctionedActsCount = 0;

        string legality = string.Empty;
        string bannedGood1 = string.Empty;
        string bannedGood2 = string.Empty;
        string bannedGood3 = string.Empty;
        string sanctionedGood1 = string.Empty;
        string sanctionedGood2 = string.Empty;
        string sanctionedGood3 = string.Empty;
        string lawText = string.Empty;
        string sanctionedAct1 = string.Empty;
        string sanctionedAct2 = string.Empty;
        string sanctionedAct3 = string.Empty;
        string bannedAct1 = string.Empty;
        string bannedAct2 = string.Empty;
        string bannedAct3 = string.Empty;

        // Goods counts: 0 for rolls 1-20, 1 for 21-70, 2 for 71-90, 3 for 91-100. The act counts
        // below: 0 for 1-80, 1 for 81-92, 2 for 93-99, 3 for 100.
        seed = UnityEngine.Random.Range(0, 100) + 1;
        if (seed <= 20)
        {
            bannedGoodsCount = 0;
        }
        else if (seed <= 70)
        {
            bannedGoodsCount = 1;
        }
        else if (seed <= 90)
        {
            bannedGoodsCount = 2;
        }
        else
        {
            bannedGoodsCount = 3;
        }

        seed = UnityEngine.Random.Range(0, 100) + 1;
        if (seed <= 20)
        {
            sanctionedGoodsCount = 0;
        }
        else if (seed <= 70)
        {
            sanctionedGoodsCount = 1;
        }
        else if (seed <= 90)
        {
            sanctionedGoodsCount = 2;
        }
        else
        {
            sanctionedGoodsCount = 3;
        }

        seed = UnityEngine.Random.Range(0, 100) + 1;
        if (seed <= 80)
        {
            bannedActsCount = 0;
        }
        else if (seed <= 92)
        {
            bannedActsCount = 1;
        }
        else if (seed <= 99)
        {
            bannedActsCount = 2;
        }
        else
        {
            bannedActsCount = 3;
        }

        seed = UnityEngine.Random.Range(0, 100) + 1;
        if (seed <= 80)
        {
            sanctionedActsCount = 0;
        }
        else if (seed <= 92)
        {
            sanctionedActsCount = 1;
        }
        else if (seed <= 99)
        {
            sanctionedActsCount = 2;
        }
        else
        {
            sanctionedActsCount = 3;
        }

        // Each item is rolled independently, so a list can repeat an entry. The banned and
        // sanctioned goods tables share their names but weight them differently.
        for (int x = 0; x < bannedGoodsCount; x++)
        {
            seed = UnityEngine.Random.Range(0, 100) + 1;
            if (seed <= 3)
            {
                legality = "alcohol";
            }
            else if (seed <= 10)
            {
                legality = "foreign competitive industry";
            }
            else if (seed <= 15)
            {
                legality = "magic items";
            }
            else if (seed <= 18)
            {
                legality = "magic";
            }
            else if (seed <= 23)
            {
                legality = "weapons";
            }
            else if (seed <= 33)
            {
                legality = "drugs";
            }
            else if (seed <= 40)
            {
                legality = "furs/leathers";
            }
            else if (seed <= 43)
            {
                legality = "logging";
            }
            else if (seed <= 55)
            {
                legality = "poison";
            }
            else if (seed <= 58)
            {
                legality = "foreign foods";
            }
            else if (seed <= 63)
            {
                legality = "books";
            }
            else if (seed <= 70)
            {
                legality = "theological items";
            }
            else if (seed <= 73)
            {
                legality = "foreign goods";
            }
            else if (seed <= 74)
            {
                legality = "animals";
            }
            else if (seed <= 81)
            {
                legality = "slaves";
            }
            else if (seed <= 88)
            {
                legality = "foreign books";
            }
            else if (seed <= 95)
            {
                legality = "art";
            }
            else if (seed <= 100)
            {
                legality = "foreign art";
            }

            if (x == 0)
            {
                bannedGood1 = legality;
            }
            if (x == 1)
            {
                bannedGood2 = legality;
            }
            if (x == 2)
            {
                bannedGood3 = legality;
            }
        }

        for (int x = 0; x < sanctionedGoodsCount; x++)
        {
            seed = UnityEngine.Random.Range(0, 100) + 1;
            if (seed <= 8)
            {
                legality = "alcohol";
            }
            else if (seed <= 11)
            {
                legality = "foreign competitive industry";
            }
            else if (seed <= 16)
            {
                legality = "magic items";
            }
            else if (seed <= 24)
            {
                legality = "magic";
            }
            else if (seed <= 32)
            {
                legality = "weapons";
            }
            else if (seed <= 33)
            {
                legality = "drugs";
            }
            else if (seed <= 39)
            {
                legality = "furs/leathers";
            }
            else if (seed <= 47)
            {
                legality = "logging";
            }
            else if (seed <= 48)
            {
                legality = "poison";
            }
            else if (seed <= 56)
            {
                legality = "foreign foods";
            }
            else if (seed <= 64)
            {
                legality = "books";
            }
            else if (seed <= 67)
            {
                legality = "theological items";
            }
            else if (seed <= 75)
            {
                legality = "foreign goods";
            }
            else if (seed <= 86)
            {
                legality = "animals";
            }
            else if (seed <= 89)
            {
                legality = "slaves";
            }
            else if (seed <= 92)
            {
                legality = "foreign books";
            }
            else if (seed <= 95)
            {
                legality = "art";
            }
            else if (seed <= 100)
            {
                legality = "foreign art";
            }

            if (x == 0)
            {
                sanctionedGood1 = legality;
            }
            if (x == 1)
            {
                sanctionedGood2 = legality;
            }
            if (x == 2)
            {
                sanctionedGood3 = legality;
            }
        }

        for (int x = 0; x < bannedActsCount; x++)
        {
            seed = UnityEngine.Random.Range(0, 100) + 1;
            if (seed <= 15)
            {
                legality = "proselyting";
            }
            else if (seed <= 24)
            {
                legality = "entertainment";
            }
            else if (seed <= 27)
            {
                legality = "marriage";
            }
            else if (seed <= 30)
            {
                legality = "funerals";
            }
            else if (seed <= 33)
            {
                legality = "complaining";
            }
            else if (seed <= 45)
            {
                legality = "large gatherings";
            }
            else if (seed <= 60)
            {
                legality = "foreign contact";
            }
            else if (seed <= 72)
            {
                legality = "magic";
            }
            else if (seed <= 81)
            {
                legality = "celebrations";
            }
            else if (seed <= 96)
            {
                legality = "killing animals";
            }
            else if (seed <= 100)
            {
                legality = "moving out of town";
            }

            if (x == 0)
            {
                bannedAct1 = legality;
            }
            if (x == 1)
            {
                bannedAct2 = legality;
            }
            if (x == 2)
            {
                bannedAct3 = legality;
            }
        }

        for (int x = 0; x < sanctionedActsCount; x++)
        {
            seed = UnityEngine.Random.Range(0, 100) + 1;
            if (seed <= 4)
            {
                legality = "murder";
            }
            else if (seed <= 12)
            {
                legality = "theft";
            }
            else if (seed <= 18)
            {
                legality = "torture";
            }
            else if (seed <= 33)
            {
                legality = "slavery";
            }
            else if (seed <= 43)
            {
                legality = "vandalism";
            }
            else if (seed <= 47)
            {
                legality = "arson";
            }
            else if (seed <= 48)
            {
                legality = "everything";
            }
            else if (seed <= 56)
            {
                legality = "assault";
            }
            else if (seed <= 69)
            {
                legality = "beating";
            }
            else if (seed <= 85)
            {
                legality = "police brutality";
            }
            else if (seed <= 100)
            {
                legality = "nudity";
            }

            if (x == 0)
            {
                sanctionedAct1 = legality;
            }
            if (x == 1)
            {
                sanctionedAct2 = legality;
            }
            if (x == 2)
            {
                sanctionedAct3 = legality;
            }
        }

        // With nothing to list, the whole section is left out.
        if (bannedGoodsCount == 0 && sanctionedGoodsCount == 0 && bannedActsCount == 0 && sanctionedActsCount == 0)
        {
            return string.Empty;
        }

        lawText = string.Empty;

        // Lines are written in the order banned goods, banned acts, sanctioned goods, sanctioned
        // acts, each ending in a newline. Three items read "a, b and c".
        if (bannedGoodsCount == 1)
        {
            lawText += "<color=black><b>Banned Goods:</b></color> " + bannedGood1 + "\n";
        }
        else if (bannedGoodsCount == 2)
        {
            lawText += "<color=black><b>Banned Goods:</b></color> " + bannedGood1 + " and " + bannedGood2 + "\n";
        }
        else if (bannedGoodsCount == 3)
        {
            lawText += "<color=black><b>Banned Goods:</b></color> " + bannedGood1 + ", " + bannedGood2 + " and " + bannedGood3 + "\n";
        }

        if (bannedActsCount == 1)
        {
            lawText += "<color=black><b>Banned Acts:</b></color> " + bannedAct1 + "\n";
        }
        else if (bannedActsCount == 2)
        {
            lawText += "<color=black><b>Banned Acts:</b></color> " + bannedAct1 + " and " + bannedAct2 + "\n";
        }
        else if (bannedActsCount == 3)
        {
            lawText += "<color=black><b>Banned Acts:</b></color> " + bannedAct1 + ", " + bannedAct2 + " and " + bannedAct3 + "\n";
        }

        if (sanctionedGoodsCount == 1)
        {
            lawText += "<color=black><b>Sanctioned Goods:</b></color> " + sanctionedGood1 + "\n";
        }
        else if (sanctionedGoodsCount == 2)
        {
            lawText += "<color=black><b>Sanctioned Goods:</b></color> " + sanctionedGood1 + " and " + sanctionedGood2 + "\n";
        }
        else if (sanctionedGoodsCount == 3)
        {
            lawText += "<color=black><b>Sanctioned Goods:</b></color> " + sanctionedGood1 + ", " + sanctionedGood2 + " and " + sanctionedGood3 + "\n";
        }

        if (sanctionedActsCount == 1)
        {
            lawText += "<color=black><b>Sanctioned Acts:</b></color> " + sanctionedAct1 + "\n";
        }
        else if (sanctionedActsCount == 2)
        {
            lawText += "<color=black><b>Sanctioned Acts:</b></color> " + sanctionedAct1 + " and " + sanctionedAct2 + "\n";
        }
        else if (sanctionedActsCount == 3)
        {
            lawText += "<color=black><b>Sanctioned Acts:</b></color> " + sanctionedAct1 + ", " + sanctionedAct2 + " and " + sanctionedAct3 + "\n";
        }

        // Two newlines in front separate the section from the Crime paragraph before it.
        lawText = "\n\n" + lawText;

        return lawText;
    }

    /// <summary>
    /// Returns the lowercased end of the patrol sentence: foot 1-55, horseback 56-78, magical
    /// mounts 79, enchanted 80-82, magical items 83-85, undercover 86-95, magic communication
    /// 96-100.
    /// </summary>
    public string getPatrolType()
    {
        int seed = UnityEngine.Random.Range(0, 100) + 1;
        string patrolType = string.Empty;

        if (seed <= 55)
        {
            patrolType = "are on Foot";
        }
        else if (seed <= 78)
        {
            patrolType = "are on Horseback";
        }
        else if (seed <= 79)
        {
            patrolType = "are on Magical Mounts";
        }
        else if (seed <= 82)
        {
            patrolType = "are Enchanted";
        }
        else if (seed <= 85)
        {
            patrolType = "use Magical Items";
        }
        else if (seed <= 95)
        {
            patrolType = "use Undercover Patrols";
        }
        else if (seed <= 100)
        {
            patrolType = "use Magic Communication";
        }

        return patrolType.ToLower();
    }

    /// <summary>
    /// With the random toggle on, builds a name from a generated NPC's name or from two word lists.
    /// Otherwise it returns the input field text unchanged.
    /// </summary>
    public string GetTownName()
    {
        string tName = string.Empty;

        if (randomTownNameToggle.isOn)
        {
            string[] prefix = new string[] { "Green", "High", "Dark", "Clear", "Dead", "Blood", "South", "North", "East", "West", "Deep", "Golden", "Silver", "Red", "Two", "Death", "Bright", "Blazing", "Old", "New", "Barren", "Black", "White", "Windy", "Bronze", "Brass", "Dry", "Wet", "Dusty", "Fair", "Fertile", "Fine", "Firm", "Forsaken", "Gentle", "Grand", "Grave", "Grey", "Grim", "Hidden", "Ironclad", "Last", "Lone", "Lonely", "Long", "Cloudy", "Misty", "Pale", "Pleasant", "Regal", "Safe", "Serene", "Shady", "Silent", "Winter", "Summer" };
            string[] suffix = new string[] { "watch", "mountain", "gate", "bridge", "tower", "mill", "keep", "meadow", "tree", "hill", "knoll", "point", "wall", "cliff", "fort", "clearing", "well", "land", "crossroads", "field", "view", "haven", "vale", "arch", "hall", "square", "top", "pass", "ridge", "steppe", "valley", "plateau", "oasis", "dam", "quarry", "gulch", "mesa", "ridge", "spring", "summit", "rift", "bluff" };

            // A fresh random NPC is generated here only to borrow its name.
            Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random");

            // The next line keeps what follows the first space. With no space, IndexOf gives -1,
            // so the whole name is kept.
            string npcName = Managers.NPC.GetNPCName();

            // Remove NPC First Name
            npcName = npcName.Substring(npcName.IndexOf(" ") + 1);

            // Range(1, 100) is 1 to 99: 25 rolls add "ton", 25 add "ville", and 49 join a random
            // prefix and suffix. Example: surname "harlow" becomes "Harlowton"; prefix "Green"
            // with suffix "watch" gives "Greenwatch".
            int seed = UnityEngine.Random.Range(1, 100);
            if (seed <= 25)
            {
                tName = npcName.Substring(0, 1).ToUpper() + npcName.Substring(1) + "ton";
            }
            else if (seed <= 50)
            {
                tName = npcName.Substring(0, 1).ToUpper() + npcName.Substring(1) + "ville";
            }
            else
            {
                tName = prefix[UnityEngine.Random.Range(0, prefix.Length)] + suffix[UnityEngine.Random.Range(0, suffix.Length)];
            }
        }
        else
        {
            // Used as typed. On the random path with the toggle off it may be empty, and the title
            // is then "The " plus the size word and a trailing space.
            tName = townNameInputField.text;
        }

        return tName;
    }

    /// <summary>
    /// Redraws the map texture from the icon names Managers.Town holds, then restores the stored
    /// title and description, for a town that is loaded rather than generated. It uses the same
    /// 32-pixel cells and icon switch as GenerateTown, but leaves mapContent's scale and the scroll
    /// position as they are.
    /// </summary>
    public void UpdateTownDisplayOnLoad()
    {
        Texture2D tempTile = grassIcon;
        // Same cell size as in GenerateTown. Width comes from the first dimension and height from
        // the second.
        Texture2D townMap = new Texture2D(Managers.Town.GetTownTiles().GetLength(0) * 32, Managers.Town.GetTownTiles().GetLength(1) * 32, TextureFormat.RGBA32, false);
        townButton.GetComponent<RectTransform>().localRotation = Quaternion.identity;
        if (townMapSprite != null) { Destroy(townMapSprite.texture); Destroy(townMapSprite); }
        townButton.GetComponent<Image>().sprite = townMapSprite = Sprite.Create(townMap, new Rect(0, 0, townMap.width, townMap.height), new Vector2(0.5f, 0.5f));

        // x walks the first dimension and y the second, each bounded by its own GetLength, as in
        // GenerateTown's paint loop.
        for (int x = 0; x < Managers.Town.GetTownTiles().GetLength(0); x++)
        {
            for (int y = 0; y < Managers.Town.GetTownTiles().GetLength(1); y++)
            {

                switch (Managers.Town.GetTownIcon(x, y))
                {
                    case "blank": tempTile = null; break;
                    case "bridgeHorizontalIcon": tempTile = bridgeHorizontalIcon; break;
                    case "bridgeVerticalIcon": tempTile = bridgeVerticalIcon; break;
                    case "gateIcon": tempTile = gateIcon; break;
                    case "grassIcon": tempTile = grassIcon; break;
                    case "roadHorizontalIcon": tempTile = roadHorizontalIcon; break;
                    case "roadVerticalIcon": tempTile = roadVerticalIcon; break;
                    case "waterHorizontalIcon": tempTile = waterHorizontalIcon; break;
                    case "waterVerticalIcon": tempTile = waterVerticalIcon; break;
                    case "pitIcon": tempTile = pitIcon; break;
                    case "stoneWallIcon": tempTile = stoneWallIcon; break;
                    case "castle1x1Icon": tempTile = castle1x1Icon; break;
                    case "castle2x2Icon": tempTile = castle2x2Icon; break;
                    case "castle3x3Icon": tempTile = castle3x3Icon; break;
                    case "educationBuildingIcon": tempTile = educationBuildingIcon; break;
                    case "establishmentIcon": tempTile = establishmentIcon; break;
                    case "hiddenLocationIcon": tempTile = hiddenLocationIcon; break;
                    case "hospitalIcon": tempTile = hospitalIcon; break;
                    case "houseIcon": tempTile = houseIcon; break;
                    case "keep1x1Icon": tempTile = keep1x1Icon; break;
                    case "keep2x2Icon": tempTile = keep2x2Icon; break;
                    case "keep3x3Icon": tempTile = keep3x3Icon; break;
                    case "magicLocationIcon": tempTile = magicLocationIcon; break;
                    case "municipleBuildingIcon": tempTile = municipleBuildingIcon; break;
                    case "palace1x1Icon": tempTile = palace1x1Icon; break;
                    case "palace2x2Icon": tempTile = palace2x2Icon; break;
                    case "palace3x3Icon": tempTile = palace3x3Icon; break;
                    case "stronghold1x1Icon": tempTile = stronghold1x1Icon; break;
                    case "stronghold2x2Icon": tempTile = stronghold2x2Icon; break;
                    case "stronghold3x3Icon": tempTile = stronghold3x3Icon; break;
                    case "temple1x1Icon": tempTile = temple1x1Icon; break;
                    case "temple2x2Icon": tempTile = temple2x2Icon; break;
                    case "temple3x3Icon": tempTile = temple3x3Icon; break;
                    case "tower1x1Icon": tempTile = tower1x1Icon; break;
                    case "tower2x2Icon": tempTile = tower2x2Icon; break;
                    case "tower3x3Icon": tempTile = tower3x3Icon; break;
                    case "townHall1x1Icon": tempTile = townHall1x1Icon; break;
                    case "townHall2x2Icon": tempTile = townHall2x2Icon; break;
                    case "townHall3x3Icon": tempTile = townHall3x3Icon; break;
                    case "warehouseIcon": tempTile = warehouseIcon; break;
                    case "merchantIcon": tempTile = merchantIcon; break;
                    case "woodWallIcon": tempTile = woodWallIcon; break;
                    case "picketWallIcon": tempTile = picketWallIcon; break;
                    case "barricadeWallIcon": tempTile = barricadeWallIcon; break;
                    case "sandbagWallIcon": tempTile = sandbagWallIcon; break;
                    case "magicWallIcon": tempTile = magicWallIcon; break;
                    case "earthenWallIcon": tempTile = earthenWallIcon; break;
                    case "metalWallIcon": tempTile = metalWallIcon; break;
                    case "crossroadIcon": tempTile = crossroadIcon; break;
                    case "houseboatIcon": tempTile = houseboatIcon; break;
                    case "tentIcon": tempTile = tentIcon; break;
                    case "treetopIcon": tempTile = treetopIcon; break;
                    case "subterraneanIcon": tempTile = subterraneanIcon; break;

                    case "subterraneanMidClassIcon": tempTile = subterraneanMidClassIcon; break;
                    case "subterraneanManorIcon": tempTile = subterraneanManorIcon; break;
                    case "treetopMidClassIcon": tempTile = treetopMidClassIcon; break;
                    case "treetopManorIcon": tempTile = treetopManorIcon; break;
                    case "houseboatMidClassIcon": tempTile = houseboatMidClassIcon; break;
                    case "houseboatManorIcon": tempTile = houseboatManorIcon; break;
                    case "tentMidClassIcon": tempTile = tentMidClassIcon; break;
                    case "tentManorIcon": tempTile = tentManorIcon; break;
                    case "midClassHouseIcon": tempTile = midClassHouseIcon; break;
                    case "manorIcon": tempTile = manorIcon; break;

                    case "crossroadESW": tempTile = crossroadESW; break;
                    case "crossroadNE": tempTile = crossroadNE; break;
                    case "crossroadNES": tempTile = crossroadNES; break;
                    case "crossroadNEW": tempTile = crossroadNEW; break;
                    case "crossroadNSW": tempTile = crossroadNSW; break;
                    case "crossroadNW": tempTile = crossroadNW; break;
                    case "crossroadSE": tempTile = crossroadSE; break;
                    case "crossroadSW": tempTile = crossroadSW; break;
                    case "roadEndN": tempTile = roadEndN; break;
                    case "roadEndE": tempTile = roadEndE; break;
                    case "roadEndS": tempTile = roadEndS; break;
                    case "roadEndW": tempTile = roadEndW; break;
                    case "abandonedHouseIcon": tempTile = abandonedHouseIcon; break;
                    case "armoryIcon": tempTile = armoryIcon; break;
                    case "barracksIcon": tempTile = barracksIcon; break;
                    case "coliseum1x1Icon": tempTile = coliseum1x1Icon; break;
                    case "coliseum2x2Icon": tempTile = coliseum2x2Icon; break;
                    case "enclosureIcon": tempTile = enclosureIcon; break;
                    case "entertainmentIcon": tempTile = entertainmentIcon; break;
                    case "fountainIcon": tempTile = fountainIcon; break;
                    case "gardenIcon": tempTile = gardenIcon; break;
                    case "guardhouseIcon": tempTile = guardhouseIcon; break;
                    case "industryIcon": tempTile = industryIcon; break;
                    case "judgementZoneIcon": tempTile = judgementZoneIcon; break;
                    case "lawEnforcementIcon": tempTile = lawEnforcementIcon; break;
                    case "overgrowthIcon": tempTile = overgrowthIcon; break;
                    case "rubbleIcon": tempTile = rubbleIcon; break;
                    case "trainingYardIcon": tempTile = trainingYardIcon; break;
                    case "trashHeapIcon": tempTile = trashHeapIcon; break;
                    default: tempTile = grassIcon; break;
                }
                if (tempTile != null)
                {
                    // Same cell placement as in GenerateTown, so a loaded map matches the one
                    // first drawn.
                    townMap.SetPixels32(y * 32, x * 32, tempTile.width, tempTile.height, tempTile.GetPixels32());
                }
            }
        }

        // Uploads the pixels to the texture that the new sprite already wraps.
        townMap.Apply(false);

        // The stored name already begins with "The " and the size word, because GenerateTown saved
        // the whole title.
        townTitleDisplay.GetComponent<Text>().text = Managers.Town.GetTownName();
        // The description is restored from what GenerateTown stored with SetTownInfo.
        townInformationDisplay.GetComponentInChildren<Text>().text = Managers.Town.GetTownInfo();
    }
}
