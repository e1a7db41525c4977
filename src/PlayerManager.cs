/*
 * Keeps the state of six world crates, each with a name, setting, pantheon, active flag and five
 * saved-item tables, along with purchase flags, UI text targets and the camera rig. It answers
 * lookups for whichever crate index is active. Startup must run first, since it allocates the
 * six-slot arrays and only then sets status to Started. SetActiveWorld picks the slot that
 * GetDiety, GetOriginallyFromLocation and the save, read and delete methods use. Each add or
 * delete rebuilds a table one column larger or smaller, then calls Managers.Data.SaveGameState.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

/// <summary>
/// Exposes status and Startup to the manager framework. Startup sets status to Started only in its
/// final line, so a reader that sees Started can rely on all six-slot arrays being allocated and
/// cleared. Until Startup runs, every per-world array is null, and any getter that indexes one
/// throws NullReferenceException.
/// </summary>
public class PlayerManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// Written only by Startup, after all allocations; reads before that see the enum's default
    /// value.
    /// </summary>
    public ManagerStatus status { get; private set; }
    /// <summary>
    /// Holds the crate labels, with slot x for crate x. Startup fills all six with empty strings,
    /// so UpdateCrateNames blanks every label until names are set. SetWorlds swaps in the caller's
    /// array by reference, and GetWorlds hands out the live array. Edits on either side therefore
    /// change this state without going through SetWorld.
    /// </summary>
    public string[] worldNames { get; private set; }
    /// <summary>
    /// Index of the selected crate. Being an int, it starts at 0, so before SetActiveWorld is
    /// called every lookup keyed on the active world reads slot 0. Nothing checks the range: after
    /// setting 6 or -1, the next per-world access, such as GetSetting(activeWorldNumber) or
    /// savedNPCs[GetActiveWorld()], throws IndexOutOfRangeException.
    /// </summary>
    public int activeWorldNumber { get; private set; }
    /// <summary>
    /// Setting string per crate. GetOriginallyFromLocation compares the active entry against its
    /// case labels with ordinal, case-sensitive matching, so a value that differs only in case or
    /// spacing falls through to the error text.
    /// </summary>
    public string[] worldSetting { get; private set; }
    /// <summary>
    /// Pantheon string per crate, read by GetDiety for the active crate only. Seven exact labels
    /// choose a deity group, and the Asgardian label is served by the pantheonNorse arrays. An
    /// empty string, as Startup leaves it, matches no label and produces the error text.
    /// </summary>
    public string[] worldPantheon { get; private set; }
    /// <summary>
    /// Per-crate flag, cleared to false for all six slots by Startup. SetWorldsAreActive replaces
    /// the array by reference, just as SetWorlds does for names.
    /// </summary>
    public bool[] worldIsActive { get; private set; }
    /// <summary>
    /// Not initialised by Startup, so GetActiveGenerator returns null until SetActiveGenerator has
    /// stored a value.
    /// </summary>
    public string activeGenerator { get; private set; }
    /// <summary>
    /// crate0 to crate5 are the objects whose TextMesh labels UpdateCrateNames writes, index for
    /// index with worldNames. Each must carry a TextMesh, or that loop throws on the first one
    /// without it. These are separate fields from crate01 to crate06, which the camera coroutine
    /// animates.
    /// </summary>
    public GameObject crate0;
    public GameObject crate1;
    public GameObject crate2;
    public GameObject crate3;
    public GameObject crate4;
    public GameObject crate5;
    /// <summary>
    /// One table per crate. Each table is a string[2, n] in which column c is one saved item: row 0
    /// holds its save name and row 1 its saved text, which GetSavedNPC returns. Startup leaves all
    /// six tables null, meaning nothing is saved yet. SetSavedNPC accepts that null, while SaveNPC
    /// and DeleteNPC read the table's length directly and so need an existing table.
    /// </summary>
    public string[][,] savedNPCs { get; private set; }
    /// <summary>
    /// Uses the same two-row, per-crate layout as savedNPCs, and so do the establishment, quest and
    /// bounty tables on the next lines. Each has its own Get, SetSaved, Save, Delete and SetAll
    /// methods that mirror the NPC ones.
    /// </summary>
    public string[][,] savedMerchants { get; private set; }
    public string[][,] savedEstablishments { get; private set; }
    public string[][,] savedQuests { get; private set; }
    public string[][,] savedBounties { get; private set; }
    /// <summary>
    /// Purchase flags, all reset to false by Startup and written only through the matching
    /// SetPurchased methods. The class stores them and does nothing else with them.
    /// </summary>
    public bool purchasedMerchant { get; private set; }
    public bool purchasedEnvironment { get; private set; }
    public bool purchasedEstablishment { get; private set; }
    public bool purchasedQuest { get; private set; }
    public bool purchasedBounty { get; private set; }
    public bool purchasedTown { get; private set; }
    /// <summary>
    /// Holds the BillingProduct last given to SetProductToBuy. Startup does not reset it, so it is
    /// null until the first set.
    /// </summary>
    public BillingProduct productToBuy { get; private set; }
    /// <summary>
    /// Set to Shelf by Startup and changed only through SetLocation; GetLocation returns it
    /// unchanged.
    /// </summary>
    public string location { get; private set; }
    /// <summary>
    /// UI object whose Text component backs GetActiveData and SetActiveData. The component is
    /// looked up on every call rather than cached, so it must stay attached for as long as those
    /// methods are used.
    /// </summary>
    public GameObject activedata;
    /// <summary>
    /// The five bounty text objects each need a UnityEngine.UI Text component, and bountyPicHolder
    /// needs an Image. Every getter and setter in the scroll region calls GetComponent on them each
    /// time.
    /// </summary>
    public GameObject bountyConditionText;
    public GameObject bountyNameText;
    public GameObject bountyWantedForText;
    public GameObject bountyDescriptionText;
    public GameObject bountyTurnInText;
    public GameObject bountyPicHolder;
    /// <summary>
    /// Camera whose Animator the position methods read and drive. Its controller must define the
    /// bool parameters At Shelf, At Desk, Main Menu, Scroll View and Map View. Layer 0 is checked
    /// for the states Intro and Move to Desk, and is sent to At Shelf or At Desk Main Menu by state
    /// name.
    /// </summary>
    public GameObject mainCamera;
    /// <summary>
    /// crate01 to crate06 each need an Animator with a Moving to Desk state and an At Desk state.
    /// The coroutine snaps any crate caught mid-move straight to At Desk.
    /// </summary>
    public GameObject crate01;
    public GameObject crate02;
    public GameObject crate03;
    public GameObject crate04;
    public GameObject crate05;
    public GameObject crate06;
    /// <summary>
    /// Animator target for the scroll stack. The coroutine sets its In Crate and On Table bools and
    /// plays Wait on Table from the start when the desk menu is restored.
    /// </summary>
    public GameObject mainMenuScrolls;
    public GameObject tutorialDisplay;
    private Animator mainCameraAnimator;

    /// <summary>
    /// Called only from the camera coroutine. It hides the landscape action bar and shows the
    /// portrait one and the main menu back button when the desk menu view is restored.
    /// </summary>
    public Actionbar actionbarScript;

    /// <summary>
    /// Each pantheon has six lists that GetDiety pairs up. The Good, Neutral2 and Evil lists answer
    /// the second alignment word, and the Lawful, Neutral1 and Chaotic lists answer the first.
    /// Entries are returned verbatim, so the notes in parentheses are part of what callers get.
    /// This Good list holds 9 entries.
    /// </summary>
    string[] pantheonOlympianGoodNPC = new string[]{ "Zeus (Sky, air, storms, fate, nobility) (White)", "Aphrodite (Love, beauty)", 
                                                     "Apollo (Light, prophecy, music, Healing) (Golden/Yellow)",
                                                     "Artemis (Hunting, wild beasts, childbirth, dance) (Moss Green)",
                                                     "Athena (Wisdom, crafts, civilization, war)", "Hephaestus (Smithing, crafts)",
                                                     "Hercules (Strength, adventure)", "Hermes (Travel, commerce, thieves, gambling, running)",
                                                     "Hestia (Home, hearth, family)"};
    /// <summary>
    /// Neutral2 is the list for a second alignment word of Neutral. With Lawful, Neutral or Chaotic
    /// as the first word, it is one of the two lists the coin flip in GetDiety can pick.
    /// </summary>
    string[] pantheonOlympianNeutral2NPC = new string[]{"Demeter (Agriculture) (Green/Gold/Brown)", "Dionysus (Mirth, madness, wine, fertility theater) (Burgundy/Purple)",
                                                        "Hera (Marriage, women, intrigue) (Blue/Purple)", "Nike (Victory)",
                                                        "Pan (Nature, passion, shepherds, mountains) (Olive)", "Poseidon (Sea, rivers, earthquakes)",
                                                        "Tyche (Good fortune) (Blue)"};
    /// <summary>
    /// Evil list, used for any pair whose second word is Evil. It has 3 entries and none of them is
    /// in the Lawful list, so in a Lawful Evil roll each Evil entry comes up with chance 0.5 × 1/3,
    /// or 1 in 6.
    /// </summary>
    string[] pantheonOlympianEvilNPC = new string[]{"Ares (War, killing, strife) (Crimson)", "Hades (Death, underworld, earth, wealth) (Black)", 
                                                    "Hecate (Moon, magic, abundance, undead) (Light Blue)"};

    /// <summary>
    /// Lawful list, with only 2 entries. A deity that sits in both lists of a pair is weighted up.
    /// In an Olympian Lawful Good roll, Athena is in the 9-entry Good list and in this one, so her
    /// chance is 0.5 × 1/9 + 0.5 × 1/2, about 0.31. A deity in the Good list alone gets about 0.06.
    /// </summary>
    string[] pantheonOlympianLawfulNPC = new string[]{ "Athena (Wisdom, crafts, civilization, war)", "Nike (Victory)"
                                                     };
    /// <summary>
    /// Neutral1 is the list for a first alignment word of Neutral. It is used in Neutral Good, true
    /// Neutral and Neutral Evil rolls and has 8 entries here.
    /// </summary>
    string[] pantheonOlympianNeutral1NPC = new string[]{"Artemis (Hunting, wild beasts, childbirth, dance) (Moss Green)", "Demeter (Agriculture) (Green/Gold/Brown)",
                                                       "Hades (Death, underworld, earth, wealth) (Black)", 
                                                       "Hecate (Moon, magic, abundance, undead) (Light Blue)", "Hephaestus (Smithing, crafts)",
                                                       "Hera (Marriage, women, intrigue) (Blue/Purple)",
                                                       "Hestia (Home, hearth, family)", "Tyche (Good fortune) (Blue)"};
    /// <summary>
    /// Chaotic list, drawn in Chaotic Good, Chaotic Neutral and Chaotic Evil rolls. It has 9
    /// entries, so together with the coin each entry gets at least a 1 in 18 chance in those rolls.
    /// </summary>
    string[] pantheonOlympianChaoticNPC = new string[]{ "Zeus (Sky, air, storms, fate, nobility) (White)", "Aphrodite (Love, beauty)", 
                                                        "Apollo (Light, prophecy, music, Healing) (Golden/Yellow)", "Ares (War, killing, strife) (Crimson)",
                                                        "Dionysus (Mirth, madness, wine, fertility theater) (Burgundy/Purple)",
                                                        "Hercules (Strength, adventure)", "Hermes (Travel, commerce, thieves, gambling, running)",
                                                        "Pan (Nature, passion, shepherds, mountains) (Olive)", "Poseidon (Sea, rivers, earthquakes)"};

    /// <summary>
    /// Egyptian group, chosen when the active pantheon string is Egyptian. Its six lists are
    /// declared in a different order than the Olympian ones. GetDiety refers to them by name, so
    /// declaration order has no effect. This Good list has 7 entries.
    /// </summary>
    string[] pantheonEgyptianGoodNPC = new string[]{ "Re-Horakhty (Nobility, sun. supreme, vengeance) (White)", "Bast (Cats, vengeance) (White)",
                                                     "Hathor (Love, music, dance, moon, fate, motherhood) (White)", "lmhotep (Crafts, medicine)(White)",
                                                     "Isis (Fertility, magic, marriage) (White)", "Nephthys (Death, grief) (White)",
                                                     "Osiris (Harvest, nature, underworld) (White)"};
    string[] pantheonEgyptianNeutral1NPC = new string[]{"Apep (Evil, fire, serpents)", "Hathor (Love, music, dance, moon, fate, motherhood) (White)", "lmhotep (Crafts, medicine)(White)",
                                                        "Isis (Fertility, magic, marriage) (White)", "Thoth (Knowledge, wisdom, Learning) (White)"};
    /// <summary>
    /// Chaotic list with 4 entries. In a Chaotic Evil roll, Set sits here and in the 3-entry Evil
    /// list, giving 0.5 × 1/4 + 0.5 × 1/3, about 0.29.
    /// </summary>
    string[] pantheonEgyptianChaoticNPC = new string[]{"Bast (Cats, vengeance) (White)", "Bes (Luck, music, protection)",
                                                       "Nephthys (Death, grief) (White)", "Set (Darkness, evil, night, desert storms, drought) (Black Armor)"};
    string[] pantheonEgyptianLawfulNPC = new string[]{"Re-Horakhty (Nobility, sun. supreme, vengeance) (White)", "Anubis (Judgment, death) (White)",
                                                      "Osiris (Harvest, nature, underworld) (White)", "Ptah (Crafts, knowledge, secrets, travel) (Black)",
                                                      "Sobek (Water, river hazards, crocodiles, wetlands) (White)"};
    /// <summary>
    /// Neutral2 list with 4 entries. Thoth is also in the 5-entry Neutral1 list, which raises his
    /// share of true Neutral rolls.
    /// </summary>
    string[] pantheonEgyptianNeutral2NPC = new string[]{"Anubis (Judgment, death) (White)", "Bes (Luck, music, protection)", "Ptah (Crafts, knowledge, secrets, travel) (Black)",
                                                        "Thoth (Knowledge, wisdom, Learning) (White)"};
    string[] pantheonEgyptianEvilNPC = new string[]{"Apep (Evil, fire, serpents)", "Set (Darkness, evil, night, desert storms, drought) (Black Armor)",
                                                    "Sobek (Water, river hazards, crocodiles, wetlands) (White)"};

    /// <summary>
    /// Norse group, reached through the Asgardian pantheon label in GetDiety rather than a label
    /// matching the array names. This Good list has 9 entries.
    /// </summary>
    string[] pantheonNorseGoodNPC = new string[]{ "Odin (Knowledge, magic, supreme, war) (Eye Patch)", "Balder (Beauty, light, music, poetry, rebirth)",
                                                  "Frey (Agriculture, fertility, harvest, sun) (Armor/Weapons)", "Freya (Fertility, love, magic, vanity)",
                                                  "Heimdall (Watchfulness. Sight, hearing, loyalty)", "Njord (Commerce, sea, wind)", "Odur (Light, sun, travel)",
                                                  "Sif (War, dueling)", "Thor (Storms, thunder, war) (Armor/Warhammer)"};
    string[] pantheonNorseNeutral1NPC = new string[]{"Odin (Knowledge, magic, supreme, war) (Eye Patch)", "Aegir (Sea, storms)", "Balder (Beauty, light, music, poetry, rebirth)",
                                                     "Forseti (Justice, law)", "Frey (Agriculture, fertility, harvest, sun) (Armor/Weapons)", "Freya (Fertility, love, magic, vanity)",
                                                     "Frigga (Birth, fertility, love)", "Hel (Death, underworld)", "Njord (Commerce, sea, wind)",
                                                     "Skadi (Earth, mountains)"};
    string[] pantheonNorseChaoticNPC = new string[]{"Hermod (Luck, communication, freedom) (Sturdy)", "Loki (Thieves, trickery, murder)",
                                                    "Odur (Light, sun, travel)", "Sif (War, dueling)", "Thor (Storms, thunder, war) (Armor/Warhammer)", "Thrym (War, cold, giants)",
                                                    "Uller (Archers, hunting, winter)(Bow)"};
    /// <summary>
    /// Lawful list with 3 entries. In a Lawful Neutral roll, Tyr is in this list and in the 6-entry
    /// Neutral2 list, so his chance is 0.5 × 1/3 + 0.5 × 1/6 = 0.25.
    /// </summary>
    string[] pantheonNorseLawfulNPC = new string[]{"Heimdall (Watchfulness. Sight, hearing, loyalty)", "Surtur (Fire, war)", "Tyr (Courage, trust, strategy, tactics, writing) (Closed Leather Sleeve)"};
    string[] pantheonNorseNeutral2NPC = new string[]{"Forseti (Justice, law)", "Frigga (Birth, fertility, love)", "Hermod (Luck, communication, freedom) (Sturdy)",
                                                     "Skadi (Earth, mountains)", "Tyr (Courage, trust, strategy, tactics, writing) (Closed Leather Sleeve)",
                                                     "Uller (Archers, hunting, winter)(Bow)"};
    /// <summary>
    /// Evil list with 5 entries, shared by the Lawful Evil, Neutral Evil and Chaotic Evil rolls of
    /// this group.
    /// </summary>
    string[] pantheonNorseEvilNPC = new string[]{"Aegir (Sea, storms)", "Hel (Death, underworld)", "Loki (Thieves, trickery, murder)", "Surtur (Fire, war)", "Thrym (War, cold, giants)"};

    /// <summary>
    /// Next group, selected by its own pantheon label in GetDiety. Its six lists have 7, 7, 7, 6, 8
    /// and 7 entries in declaration order.
    /// </summary>
    string[] pantheonDragonlanceGoodNPC = new string[]{"Branchala (God of Music and Poetry)", "Habbakuk (God of Nature, the Sea, and the Cycle of Life and Death)",
                                                       "Kiri-Jolith (God of Courage, Justice, and Honorable Battle)", "Majere (God of Discipline and Enlightenment",
                                                       "Mishakal (God of Restoration, Healing, and Motherhood)", "Paladine (God of Magesty, Redemption, Righteousness, Glory, and Victory)",
                                                       "Solinari (God of Magic, Compassion, Protection, and Foresight)"};
    string[] pantheonDragonlanceNeutral2NPC = new string[]{"Chislev (God of Instinct, Wildness, and primal Urges)", "Gilean (God of Knowledge, Experience, and Balance)",
                                                           "Lunitari (God of Magic, Balance, Freedom, and Curiosity)", "Reorx (God of Creation, Crafting, and Skill)",
                                                           "Shinare (God of Interaction, Oaths, Negotiations, and partnerships)",
                                                           "Sirrion (God of Transformation, Passion, creativity, and Change)", "Zivilyn (God of Wisdom, enlightenment, and Knowledge)"};
    string[] pantheonDragonlanceEvilNPC = new string[]{ "Chemosh (God of Fatalism, Destiny, and the Undead)", "Hiddukel (God of Expoitation, Misfoutune, Lies, and Betrayal)",
                                                        "Morgion (God of Decay, Disease, and Suffering)", "Nuitari (God of Magic, Greed, Revenge, Hatred, and Ambition)",
                                                        "Sargonnas (God of Wrath, Revenge, War, Passion, and Anger)",
                                                        "Takhisis (God of Control, Domination, Conquest, and Strength)",
                                                        "Zeboim (God of Strife, Storms, the Sea, Turmoil)"};

    string[] pantheonDragonlanceLawfulNPC = new string[]{ "Nuitari (God of Magic, Greed, Revenge, Hatred, and Ambition)", "Sargonnas (God of Wrath, Revenge, War, Passion, and Anger)",
                                                          "Shinare (God of Interaction, Oaths, Negotiations, and partnerships)", "Kiri-Jolith (God of Courage, Justice, and Honorable Battle)",
                                                          "Paladine (God of Magesty, Redemption, Righteousness, Glory, and Victory)",
                                                          "Solinari (God of Magic, Compassion, Protection, and Foresight)"};
    string[] pantheonDragonlanceNeutral1NPC = new string[]{ "Chemosh (God of Fatalism, Destiny, and the Undead)", "Lunitari (God of Magic, Balance, Freedom, and Curiosity)", 
                                                            "Gilean (God of Knowledge, Experience, and Balance)", "Zivilyn (God of Wisdom, enlightenment, and Knowledge)",
                                                            "Branchala (God of Music and Poetry)", "Habbakuk (God of Nature, the Sea, and the Cycle of Life and Death)",
                                                            "Majere (God of Discipline and Enlightenment)","Mishakal (God of Restoration, Healing, and Motherhood)"};
    string[] pantheonDragonlanceChaoticNPC = new string[]{"Hiddukel (God of Expoitation, Misfoutune, Lies, and Betrayal)", "Morgion (God of Decay, Disease, and Suffering)",
                                                          "Takhisis (God of Control, Domination, Conquest, and Strength)", "Zeboim (God of Strife, Storms, the Sea, Turmoil)",
                                                          "Chislev (God of Instinct, Wildness, and primal Urges)", "Reorx (God of Creation, Crafting, and Skill)",
                                                          "Sirrion (God of Transformation, Passion, creativity, and Change)"};

    /// <summary>
    /// Origin names for GetOriginallyFromLocation, picked uniformly by Random.Range when the active
    /// crate's setting string matches this list's case. Unlike the pantheon lists, these are keyed
    /// by setting, not by pantheon. Each entry is appended verbatim after the Originally From
    /// label.
    /// </summary>
    string[] settingDragonlanceLocations = new string[]{ "Solace", "Haven", "Gateway ", "Ankatavaka ", "Qualinost", "Pax Tharkas", "Tarsis", "Barren Hills", "Darken Wood", 
                                                         "Plains of Dust", "Ergoth", "Schallsea", "Que Shu", "Sad Town", "Hylo", "Xak Tsaroth", "Host", "Zhaman",
                                                         "Skullcap", "Blood Sea Isles", "Saifhum", "Karthay", "Mithas", "Lacynos", "Nethosak", "Kothas", "Huma ", "Solamnia ",
                                                         "Silver Dragon Mountain", "Silvanesti", "Silvanost", "Thon-Thalas", "Qualinesti", "Solamnia", "Dargaard Keep", "Krynn",
                                                         "Estwilde", "Lemish", "Throt ", "Nightlund ", "Taman Busuk", "Nordmaar ", "Singing Mountains", "Khalkist Mountains",
                                                         "Knightlund ", "Istar", "Qlettaar ", "Qwalmish ", "Qwermish ", "Kalaman", "Knightlund", "Throtyl", "Palanthas",
                                                         "Vingaard Keep", "Caergoth", "Solanthus", "Port Balifor", "Kendermore", "Dairly Plains", "Flotsam", "Losarcum",
                                                         "Icereach", "Winterheim", "Sancrist", "Mount Nevermind", "Whitestone", "Vingaard Mountains", "Godshome", "Neraka",
                                                         "Sanction", "Dragon Isles", "Hillhome", "Thorbardin", "Kharolis", "Khur", "Nordmaar", "Teyr", "Thoradin",
                                                         "Mithandrus", "Kal-Thax", "Hillow", "Zakhalax", "Kayolin", "Blödehelm", "Missing City"};

    /// <summary>
    /// Another pantheon group with the same six-list shape. Here Neutral1 is the largest list at 12
    /// entries, and Chaotic the smallest at 4.
    /// </summary>
    string[] pantheonEberronGoodNPC = new string[]{ "Arawai (God of Creation, Good, Life, Plant, and Weather)", "Boldrei (God of Community, Family, Good, Law, and Protection)",
                                                    "Dol Arrah (God of Good, Law, Sun, War, and Glory)", "Dol Dorn (God of Chaos, Good, Strength, War, Competition, and Liberation)",
                                                    "Olladra (God of Feast, Good, Healing, Luck, and Pride)", "Onatar (God of Artifice, Fire, Good, Creation, Metal, and Warforged)",
                                                    "The Silver Flame (Dedicated to Exorcism, Good, Law, Protection, Inquisition, Purification, and Truth)",
                                                    "The Undying Court (Dedicated to Deathless, Fate, Good, Protection, and Planning)"};

    string[] pantheonEberronNeutral2NPC = new string[]{"Aureon (God of Knowledge, Law, Magic, Force, Mind, Oracle, and Spells)",
                                                       "Balinor (God of Air, Animal, Earth, Celerity, and Retribution)", "Kol Korran (God of Charm, Commerce, Travel, Pact, Trade, and Wealth)",
                                                       "The Traveler (God of Artifice, Celerity, Chaos, Charm, Creation, Liberation, Travel, and Trickery)",
                                                       "The Path of Light (Dedicated to Balance, Law, Meditation, Protection, and Mentalism)",
                                                       "The Path of Inspiration (Dedicated to Law, Meditation, and Community)",
                                                       "The Keepers of the Past (Dedicated to Destruction, Protection, War, Elf, and Revered Ancestors)"};
    string[] pantheonEberronEvilNPC = new string[]{ "The Devourer (God of Cold, Destruction, Evil, Pestilence, Ocean, Water, and Weather)", "The Fury (God of Evil, Liberation, Hatred, Madness, Passion, and Wrath)",
                                                    "The Keeper (God of Death, Decay, Evil, Greed, Hunger, and Pact)", "The Mockery (God of Destruction, Domination, Evil, Illusion, Trickery, and War)",
                                                    "The Shadow (God of Chaos, Evil, Magic, Shadow, Darkness, and Mind)", "The Blood of Vol (Dedicated to Death, Deathbound, Evil, Law, and Necromancers) ",
                                                    "The Cults of the Dragon Below (Dedicated to Corruption, Cavern, Darkness, Dragon Below, Earth, Evil, Greed, Madness, Pact, Pain, Pestilence, and Summoners)",
                                                    "Vulkoor (God of Chaos, Darkness, Drow, Evil, Destruction, Spider, and Trickery)"};

    string[] pantheonEberronLawfulNPC = new string[]{ "Boldrei (God of Community, Family, Good, Law, and Protection)", "Dol Arrah (God of Good, Law, Sun, War, and Glory)",
                                                      "The Silver Flame (Dedicated to Exorcism, Good, Law, Protection, Inquisition, Purification, and Truth)",
                                                      "Aureon (God of Knowledge, Law, Magic, Force, Mind, Oracle, and Spells)",
                                                      "The Path of Light (Dedicated to Balance, Law, Meditation, Protection, and Mentalism)",
                                                      "The Path of Inspiration (Dedicated to Law, Meditation, and Community)",
                                                      "The Blood of Vol (Dedicated to Death, Deathbound, Evil, Law, and Necromancers) "};
    string[] pantheonEberronNeutral1NPC = new string[]{ "Arawai (God of Creation, Good, Life, Plant, and Weather)", "Olladra (God of Feast, Good, Healing, Luck, and Pride)",
                                                        "Onatar (God of Artifice, Fire, Good, Creation, Metal, and Warforged)",
                                                        "The Undying Court (Dedicated to Deathless, Fate, Good, Protection, and Planning)",
                                                        "Balinor (God of Air, Animal, Earth, Celerity, and Retribution)", "Kol Korran (God of Charm, Commerce, Travel, Pact, Trade, and Wealth)",
                                                        "The Keepers of the Past (Dedicated to Destruction, Protection, War, Elf, and Revered Ancestors)",
                                                        "The Devourer (God of Cold, Destruction, Evil, Pestilence, Ocean, Water, and Weather)",
                                                        "The Fury (God of Evil, Liberation, Hatred, Madness, Passion, and Wrath)",
                                                        "The Keeper (God of Death, Decay, Evil, Greed, Hunger, and Pact)",
                                                        "The Mockery (God of Destruction, Domination, Evil, Illusion, Trickery, and War)",
                                                        "The Cults of the Dragon Below (Dedicated to Corruption, Cavern, Darkness, Dragon Below, Earth, Evil, Greed, Madness, Pact, Pain, Pestilence, and Summoners)"};
    /// <summary>
    /// Chaotic list with 4 entries. In a Chaotic Good roll, the one entry that also appears in the
    /// 8-entry Good list gets 0.5 × 1/4 + 0.5 × 1/8 = 0.1875.
    /// </summary>
    string[] pantheonEberronChaoticNPC = new string[]{"Dol Dorn (God of Chaos, Good, Strength, War, Competition, and Liberation)",
                                                      "The Traveler (God of Artifice, Celerity, Chaos, Charm, Creation, Liberation, Travel, and Trickery)",
                                                      "The Shadow (God of Chaos, Evil, Magic, Shadow, Darkness, and Mind)",
                                                      "Vulkoor (God of Chaos, Darkness, Drow, Evil, Destruction, Spider, and Trickery)"};

    /// <summary>
    /// Origin list of 14 names used by the matching setting case in GetOriginallyFromLocation.
    /// Random.Range(0, 14) yields indices 0 to 13.
    /// </summary>
    string[] settingEberronLocations = new string[]{ "Aerenal", "Argonnessen", "Everice", "Frostfell", "Khorvaire", "Sarlona", "Xen'drik", "Khyber", "Aundair", "Breland", "Karrnath", "Thrane", 
                                                    "Mournland", "Stormreach "};

    /// <summary>
    /// Largest pantheon group: Good has 9 entries, Neutral2 11, Evil 12, Lawful 9, Neutral1 14 and
    /// Chaotic 9.
    /// </summary>
    string[] pantheonForgottenRealmsGoodNPC = new string[]{ "Chauntea (Goddess of Agriculture, Farmers, Gardeners, and Summer)", "Lathander (God of Spring, Dawn, Birth, Youth, Vitality, and Athletics)",
                                                            "Selûne (Goddess of the Moon, Stars, Navigation, Prophecy, Questers, Good and Neutral Lycanthropes)", "Sune (Goddess of Beauty, Love, and Passion)",
                                                            "Torm (God of Duty, Loyalty, Obedience, and Paladins)", "Bahamut (God of Good Dragons, Wisdom, and Justice)", "Ilmater (God of Endurance, Suffering, Martyrdom, and Perseverance)",
                                                            "Mielikki (Goddess of Forests, Forest Creatures, Rangers, Dryads, and Autumn)", "Tymora (Goddess of Good Fortune, Skill, Victory, and Adventurers)"};
    string[] pantheonForgottenRealmsNeutral2NPC = new string[]{"Akadi (Goddess of Movement, Speed, and Air Elementals)", "Grumbar ( God of Elemental Earth, Solidity, Changelessness, and Oaths)",
                                                               "Istishia (God of Elemental Water, Purification, and Wetness)", "Kelemvor (God of Death, and The Dead)", "Kossuth (God of Elemental Fire, Purification through Fire)",
                                                               "Oghma (God of Knowledge, Invention, Inspiration, and Bards)", "Silvanus (God of Wild Nature, and Druids)", "Tempus (God of War, Battle, and Warriors)",
                                                               "Ubtao (God of Creation, Jungles, Chult, the Chultans, and Dinosaurs)", "Gond (God of Artifice, Craft, Construction, and Smithwork)",
                                                               "Helm (God of guardians, Protectors, and Protection)"};
    string[] pantheonForgottenRealmsEvilNPC = new string[]{"Asmodeus (God of Sin and King of Hell)", "Bane (God of Hatred, Fear, and Tyranny)", "Cyric (God of Murder, Lies, Intrigue, Strife, Deception, and Illusion)",
                                                           "Lolth (Goddess of Drow, Spiders, Darkness, Chaos, Evil, and Assassination)", "Shar (Goddess of Darkness, Night, Loss, Forgetfulness, Unrevealed Secrets, Caverns, Dungeons, the Underdark)",
                                                           "Talos (God of Storms, Destruction, Rebellion, Conflagrations, Earthquakes, and Vortices)", "Auril (Goddess of Cold and Winter)",
                                                           "Beshaba  (Goddess of Random Mischief, Misfortune, Bad Luck, and Accidents)", "Mask (God of Thieves, Thievery, and Shadows)",
                                                           "Loviatar (Goddess of Pain, Hurt, Agony, Torment, Suffering, and Torture)", "Tiamat (Goddess of Evil Dragons, Evil Reptiles, and Greed)",
                                                           "Umberlee (Goddess of Oceans, Currents, Waves, and Sea Winds)"};

    string[] pantheonForgottenRealmsLawfulNPC = new string[]{ "Torm (God of Duty, Loyalty, Obedience, and Paladins)", "Bahamut (God of Good Dragons, Wisdom, and Justice)",
                                                              "Ilmater (God of Endurance, Suffering, Martyrdom, and Perseverance)", "Kelemvor (God of Death, and The Dead)",
                                                              "Helm (God of guardians, Protectors, and Protection)", "Asmodeus (God of Sin and King of Hell)", "Bane (God of Hatred, Fear, and Tyranny)",
                                                              "Loviatar (Goddess of Pain, Hurt, Agony, Torment, Suffering, and Torture)", "Tiamat (Goddess of Evil Dragons, Evil Reptiles, and Greed)"};
    /// <summary>
    /// Neutral1 list of 14 entries. For a Neutral Evil roll, each of the three entries that also
    /// appear in the 12-entry Evil list gets 0.5 × 1/14 + 0.5 × 1/12, about 0.077.
    /// </summary>
    string[] pantheonForgottenRealmsNeutral1NPC = new string[]{"Chauntea (Goddess of Agriculture, Farmers, Gardeners, and Summer)", "Lathander (God of Spring, Dawn, Birth, Youth, Vitality, and Athletics)", 
                                                               "Mielikki (Goddess of Forests, Forest Creatures, Rangers, Dryads, and Autumn)", "Akadi (Goddess of Movement, Speed, and Air Elementals)",
                                                               "Grumbar ( God of Elemental Earth, Solidity, Changelessness, and Oaths)", "Istishia (God of Elemental Water, Purification, and Wetness)",
                                                               "Kossuth (God of Elemental Fire, Purification through Fire)", "Oghma (God of Knowledge, Invention, Inspiration, and Bards)", "Silvanus (God of Wild Nature, and Druids)",
                                                               "Ubtao (God of Creation, Jungles, Chult, the Chultans, and Dinosaurs)", "Gond (God of Artifice, Craft, Construction, and Smithwork)", 
                                                               "Shar (Goddess of Darkness, Night, Loss, Forgetfulness, Unrevealed Secrets, Caverns, Dungeons, the Underdark)",
                                                               "Auril (Goddess of Cold and Winter)", "Mask (God of Thieves, Thievery, and Shadows)"};
    string[] pantheonForgottenRealmsChaoticNPC = new string[]{ "Selûne (Goddess of the Moon, Stars, Navigation, Prophecy, Questers, Good and Neutral Lycanthropes)",
                                                               "Sune (Goddess of Beauty, Love, and Passion)", "Tymora (Goddess of Good Fortune, Skill, Victory, and Adventurers)", "Tempus (God of War, Battle, and Warriors)",
                                                               "Cyric (God of Murder, Lies, Intrigue, Strife, Deception, and Illusion)", "Lolth (Goddess of Drow, Spiders, Darkness, Chaos, Evil, and Assassination)",
                                                               "Talos (God of Storms, Destruction, Rebellion, Conflagrations, Earthquakes, and Vortices)", "Beshaba  (Goddess of Random Mischief, Misfortune, Bad Luck, and Accidents)",
                                                               "Umberlee (Goddess of Oceans, Currents, Waves, and Sea Winds)"};
    /// <summary>
    /// Origin list for its setting case in GetOriginallyFromLocation. Any length works, since the
    /// index range is taken from Length on each call.
    /// </summary>
    string[] settingForgottenRealmsLocations = new string[]{ "Anchorome", "Faerûn", "Kara-Tur", "Maztica", "Zakhara", "World Pillar Mountains", "Baldur's Gate", "Fort Flame",
                                                             "Waterdeep", "Sword Coast", "Skuld", "Calimport", "Gheldaneth", "Unthalass", "Suldolphor", "Bezantur", "Eltabbar", "Athkatla",
                                                             "Zazesspur", "Cimbar", "Mulhorand", "Calimshan", "Unther", "Thay", "Amn", "Tethyr", "Chessenta", "Sembia", "Chondath", "Turmish",
                                                             "Halruaa", "Cormyr", "Damara", "Great Rift", "Aglarond", "Impiltur", "Underdark", "Shou Lung", "T'u Lung", "Wa", "Kozakura",
                                                             "Northern Wastes", "Tabot", "Koryo", "The Island Kingdoms", "The Plain of Horses", "The Jungle Lands of Malatra", "Nexal",
                                                             "Kultaka", "Huacli", "Kolan", "Pezelac", "Payit", "Helmsport", "Far Payit"};

    /// <summary>
    /// Last pantheon group: Good has 7 entries, Neutral2 12, Evil 5, Lawful 9, Neutral1 10 and
    /// Chaotic 5.
    /// </summary>
    string[] pantheonGreyhawkGoodNPC = new string[]{ "Pelor (God of the Sun, Light, Strength and Healing)", "Rao (God of Peace and Reason)","Ehlonna (Goddess of Forests, Woodlands, Flora and Fauna, and Fertility)",
                                                     "Heironeous (God of Chivalry, Justice, Honor, War, Daring, and Valor)", "Kord (God of Athletics, Sports, Brawling, Strength, and Courage)",
                                                     "Pholtus (God of Law, Order, Light, the Sun and the Moons)", "Ulaa (Goddess of Mountains, Mining and Gemstones)"};
    string[] pantheonGreyhawkNeutral2NPC = new string[]{"Boccob (God of Magic, Arcane Knowledge, Balance and Foresight)", "Istus (Goddess of Fate, Destiny and the Future)",
                                                        "Celestian (God of the Stars, Wanderers and Space)", "Fharlanghn (God of Horizons, Distance, Travel, and Roads)",
                                                        "Lendor (God of Time, Patience and Study)", "Obad-Hai (God of Nature, Freedom, Hunting, and Beasts)", "Olidammara (God of Music, Revels, Wine, Rogues, Humor, and Tricks)",
                                                        "Procan (God of the Seas, Sea Life and Navigation)", "Ralishaz (God of Chance, Misfortune and Insanity)", "Saint Cuthbert (God of Common Sense, Wisdom, Zeal, Honesty, Truth, and Discipline)",
                                                        "Wee Jas (Goddess of Magic, Death, Vanity, and Law)", "Zilchus (God of Trade and Money)"};
    string[] pantheonGreyhawkEvilNPC = new string[]{"Incabulos (God of Plague, Famine, Disease and Disaster)", "Nerull (God of Death, Darkness, Murder and the Underworld)", "Erythnul (God of Hate, Envy, Malice, Panic, Ugliness, and Slaughter)",
                                                    "Hextor (God of War, Discord, Massacres, Conflict, Fitness, and Tyranny)", "Tharizdun (God of Entropy, Insanity and Darkness)"};

    /// <summary>
    /// Lawful list with 9 entries. One entry here is also in the 5-entry Evil list, so a Lawful
    /// Evil roll gives it 0.5 × 1/9 + 0.5 × 1/5, about 0.16.
    /// </summary>
    string[] pantheonGreyhawkLawfulNPC = new string[]{ "Rao (God of Peace and Reason)", "Heironeous (God of Chivalry, Justice, Honor, War, Daring, and Valor)", "Pholtus (God of Law, Order, Light, the Sun and the Moons)", 
                                                       "Ulaa (Goddess of Mountains, Mining and Gemstones)", "Lendor (God of Time, Patience and Study)", "Saint Cuthbert (God of Common Sense, Wisdom, Zeal, Honesty, Truth, and Discipline)",
                                                       "Wee Jas (Goddess of Magic, Death, Vanity, and Law)", "Zilchus (God of Trade and Money)", "Hextor (God of War, Discord, Massacres, Conflict, Fitness, and Tyranny)"};
    string[] pantheonGreyhawkNeutral1NPC = new string[]{"Pelor (God of the Sun, Light, Strength and Healing)", "Ehlonna (Goddess of Forests, Woodlands, Flora and Fauna, and Fertility)", 
                                                        "Boccob (God of Magic, Arcane Knowledge, Balance and Foresight)", "Istus (Goddess of Fate, Destiny and the Future)",
                                                        "Celestian (God of the Stars, Wanderers and Space)", "Fharlanghn (God of Horizons, Distance, Travel, and Roads)",
                                                        "Obad-Hai (God of Nature, Freedom, Hunting, and Beasts)", "Incabulos (God of Plague, Famine, Disease and Disaster)",
                                                        "Nerull (God of Death, Darkness, Murder and the Underworld)", "Tharizdun (God of Entropy, Insanity and Darkness)"};
    string[] pantheonGreyhawkChaoticNPC = new string[]{"Kord (God of Athletics, Sports, Brawling, Strength, and Courage)", "Olidammara (God of Music, Revels, Wine, Rogues, Humor, and Tricks)",
                                                       "Procan (God of the Seas, Sea Life and Navigation)", "Ralishaz (God of Chance, Misfortune and Insanity)", "Erythnul (God of Hate, Envy, Malice, Panic, Ugliness, and Slaughter)"};
    /// <summary>
    /// Origin list for the last setting case in GetOriginallyFromLocation. Names containing
    /// parentheses are returned with them intact.
    /// </summary>
    string[] settingGreyhawkLocations = new string[]{ "Almor", "Ahlissa", "Bandit Kingdoms", "Bissel", "Blackmoor", "Bone March", "Celene", "Dyvers", "Ekbir", "Frost Barbarians", "Furyondy",
                                                      "Geoff", "Gran March", "Great Kingdom", "Greyhawk", "Highfolk", "Horned Society", "Ice Barbarians", "Idee", "Irongate", "Iuz", "Keoland", "Ket",
                                                      "Lordship of the Isles", "Medegia", "North Province", "Nyrond", "Onnwal", "Pale", "Perrenland", "Pomarj", "Ratik", "Rel Astra",
                                                      "Rovers of the Barrens", "Scarlet Brotherhood", "Sea Barons", "Sea Princes", "Shield Lands", "Snow Barbarians", "South Province",
                                                      "Spindrift Isles", "Sterich", "Stonefist", "Sunndi", "Tenh", "Tiger Nomads", "Tusmit", "Ulek (County)", "Ulek (Duchy)", "Ulek (Principality)",
                                                      "Ull", "Urnst (County)", "Urnst (Duchy)", "Valley of the Mage", "Veluna", "Verbobonc", "Wild Coast", "Wolf Nomads", "Yeomanry", "Zeif"}; 

    // Use this for initialization
    public void Startup()
    {
        // Prepares all per-crate state and must run before any other member that indexes the
        // per-world arrays. Running it again resets names, settings, pantheons, flags and tables
        // to their empty state.
        Debug.Log("Player manager starting...");

        // Every per-world array is sized to six, one slot per crate. The loop below relies on
        // worldNames having that same length when it clears the other three arrays.
        worldNames = new string[6];
        worldSetting = new string[6];
        worldPantheon = new string[6];
        worldIsActive = new bool[6];

        // Only the outer level of each jagged table is created here. The six inner string[2, n]
        // tables stay null until the first item is saved, which SetSavedNPC and its siblings
        // detect.
        savedNPCs = new string[6][,];
        savedMerchants = new string[6][,];
        savedEstablishments = new string[6][,];
        savedQuests = new string[6][,];
        savedBounties = new string[6][,];

        // Purchase flags are reset each time Startup runs, so any stored purchase state has to be
        // applied after Startup or this reset overwrites it.
        purchasedBounty = false;
        purchasedEnvironment = false;
        purchasedEstablishment = false;
        purchasedMerchant = false;
        purchasedQuest = false;
        purchasedTown = false;

        // Initial location text; GetLocation returns it until SetLocation replaces it.
        location = "Shelf"; 

        // Uses worldNames.Length as the bound for all four arrays. That works because all four
        // were created with six slots just above.
        for (int x = 0; x < worldNames.Length; x++)
        {
            worldNames[x] = string.Empty;
            worldSetting[x] = string.Empty;
            worldPantheon[x] = string.Empty;
            worldIsActive[x] = false;
        }

        // Set last, so the Started status becomes visible only once every array above exists.
        status = ManagerStatus.Started;
    }

    #region Crate title name stuff

    /// <summary>
    /// Copies each world name onto its crate label. crate0 to crate5 are gathered into a local
    /// array so the loop can pair crate x with worldNames[x]. worldNames must therefore hold at
    /// least six entries, and each crate must carry a TextMesh. Right after Startup the names are
    /// empty, so this blanks every label.
    /// </summary>
    public void UpdateCrateNames()
    {
        GameObject[] crates = new GameObject[6];

        crates[0] = crate0;
        crates[1] = crate1;
        crates[2] = crate2;
        crates[3] = crate3;
        crates[4] = crate4;
        crates[5] = crate5;

        for (int x = 0; x < crates.Length; x++)
        {
            TextMesh crateNameText = crates[x].GetComponent<TextMesh>();
            crateNameText.text = worldNames[x];
        }
    }

    #endregion

    #region World stuff

    /// <summary>
    /// Stores one crate's name, and crateNumber must be a valid index or the write throws. Only the
    /// array is written, so UpdateCrateNames has to run afterwards for the label to show the
    /// change.
    /// </summary>
    public void SetWorld(string newWorldName, int crateNumber)
    {
        worldNames[crateNumber] = newWorldName;
    }

    /// <summary>
    /// Replaces the whole name array with the caller's array reference, not a copy. Later edits to
    /// that array show up here, and its length decides how many slots UpdateCrateNames can read.
    /// </summary>
    public void SetWorlds(string[] newWorldNames)
    {
        worldNames = newWorldNames;
    }

    public string GetWorld(int crateNum)
    {
        return worldNames[crateNum];
    }

    /// <summary>
    /// Returns the live array, so a caller writing into it changes the stored names directly.
    /// </summary>
    public string[] GetWorlds()
    {
        return worldNames;
    }

    /// <summary>
    /// No bounds check is made. An out-of-range value fails only later, when a per-world lookup
    /// indexes with it.
    /// </summary>
    public void SetActiveWorld(int activeWorldNumberTemp)
    {
        activeWorldNumber = activeWorldNumberTemp;
    }

    public int GetActiveWorld()
    {
        return activeWorldNumber;
    }

    #endregion

    #region Setting/Pantheon stuff

    // Setting Stuff

    public void SetSetting(string newWorldSetting, int crateNumber)
    {
        // Writes one crate's setting. The string must match a case label in
        // GetOriginallyFromLocation exactly to produce an origin line.
        worldSetting[crateNumber] = newWorldSetting;
    }

    public void SetSettings(string[] newWorldSettings)
    {
        // Replaces the array by reference, as SetWorlds does. A shorter array makes GetSetting
        // throw for the missing slots.
        worldSetting = newWorldSettings;
    }

    public string GetSetting(int crateNumber)
    {
        return worldSetting[crateNumber];
    }

    public string[] GetSettings()
    {
        return worldSetting;
    }

    // Pantheon stuff

    public void SetPantheon(string newWorldPantheon, int crateNumber)
    {
        // Writes one crate's pantheon; GetDiety reads it back only for the active crate.
        worldPantheon[crateNumber] = newWorldPantheon;
    }

    public void SetPantheons(string[] newWorldPantheons)
    {
        // Stores the caller's array itself, so GetPantheons and GetDiety both see any later change
        // the caller makes to it.
        worldPantheon = newWorldPantheons;
    }

    public string GetPantheon(int crateNumber)
    {
        return worldPantheon[crateNumber];
    }

    public string[] GetPantheons()
    {
        return worldPantheon;
    }

    /// <summary>
    /// Returns a deity string for the active crate's pantheon and a two-word alignment. Each
    /// handled pair tosses a fair coin. On 0 it picks uniformly from the list named by the second
    /// word (Good, Neutral2 or Evil), and on 1 from the list named by the first word (Lawful,
    /// Neutral1 or Chaotic). So Lawful Evil draws from Evil or Lawful, and Neutral Neutral from
    /// Neutral2 or Neutral1.
    /// </summary>
    public string GetDiety(string firstAlignment, string secondAlignment)
    {
        // This text is returned as is when the pantheon matches none of the seven cases or the pair
        // is not one of the nine handled. Callers get this text, never null.
        string dietyToReturn = "Diety Error";

        // Switches on the stored pantheon string, not on the setting, so a crate can pair any
        // pantheon with any setting. A null entry matches no case label and leaves the default
        // text in place.
        switch (GetPantheon(activeWorldNumber))
        {
            // Inside a matched case, alignment words are compared ordinally and case-sensitively,
            // so lower-case words such as lawful match nothing. A null first alignment throws
            // NullReferenceException here, and a null second alignment throws whenever the first
            // word matches.
            case "Forgotten Realms":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    // Random.Range with int arguments excludes the upper bound, so this returns 0
                    // or 1 with equal chance. 0 takes the Good list and 1 the Lawful list.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        // Random.Range(0, Length) gives an index from 0 to Length - 1. With 9 Good
                        // entries, each has a 1 in 9 chance once this branch is taken, or 1 in 18
                        // over the whole roll.
                        dietyToReturn = pantheonForgottenRealmsGoodNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsLawfulNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsGoodNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsNeutral1NPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsGoodNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsChaoticNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsNeutral2NPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsLawfulNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsNeutral2NPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsNeutral1NPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsNeutral2NPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsChaoticNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsEvilNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsLawfulNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsEvilNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsNeutral1NPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonForgottenRealmsEvilNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonForgottenRealmsChaoticNPC[UnityEngine.Random.Range(0, pantheonForgottenRealmsChaoticNPC.Length)];
                    }
                }
                // Each case ends with break after its if chain. An unmatched alignment pair inside
                // a known pantheon therefore leaves with the default text, without trying another
                // pantheon.
                break;
            // Uses the same nine pairs and the same coin scheme as the previous case, only with
            // this group's lists. A change to the pairing logic has to be repeated in all seven
            // cases to keep them alike.
            case "Eberron":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronGoodNPC[UnityEngine.Random.Range(0, pantheonEberronGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronLawfulNPC[UnityEngine.Random.Range(0, pantheonEberronLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronGoodNPC[UnityEngine.Random.Range(0, pantheonEberronGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronNeutral1NPC[UnityEngine.Random.Range(0, pantheonEberronNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronGoodNPC[UnityEngine.Random.Range(0, pantheonEberronGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronChaoticNPC[UnityEngine.Random.Range(0, pantheonEberronChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronNeutral2NPC[UnityEngine.Random.Range(0, pantheonEberronNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronLawfulNPC[UnityEngine.Random.Range(0, pantheonEberronLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronNeutral2NPC[UnityEngine.Random.Range(0, pantheonEberronNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronNeutral1NPC[UnityEngine.Random.Range(0, pantheonEberronNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronNeutral2NPC[UnityEngine.Random.Range(0, pantheonEberronNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronChaoticNPC[UnityEngine.Random.Range(0, pantheonEberronChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronEvilNPC[UnityEngine.Random.Range(0, pantheonEberronEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronLawfulNPC[UnityEngine.Random.Range(0, pantheonEberronLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronEvilNPC[UnityEngine.Random.Range(0, pantheonEberronEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronNeutral1NPC[UnityEngine.Random.Range(0, pantheonEberronNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEberronEvilNPC[UnityEngine.Random.Range(0, pantheonEberronEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEberronChaoticNPC[UnityEngine.Random.Range(0, pantheonEberronChaoticNPC.Length)];
                    }
                }
                break;
            // Third case. Its lists hold between 6 and 8 entries, so any entry of the two lists
            // used for a handled pair comes up with a chance of at least 0.5 × 1/8 = 0.0625.
            case "Dragonlance":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceGoodNPC[UnityEngine.Random.Range(0, pantheonDragonlanceGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceLawfulNPC[UnityEngine.Random.Range(0, pantheonDragonlanceLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceGoodNPC[UnityEngine.Random.Range(0, pantheonDragonlanceGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceNeutral1NPC[UnityEngine.Random.Range(0, pantheonDragonlanceNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceGoodNPC[UnityEngine.Random.Range(0, pantheonDragonlanceGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceChaoticNPC[UnityEngine.Random.Range(0, pantheonDragonlanceChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceNeutral2NPC[UnityEngine.Random.Range(0, pantheonDragonlanceNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceLawfulNPC[UnityEngine.Random.Range(0, pantheonDragonlanceLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceNeutral2NPC[UnityEngine.Random.Range(0, pantheonDragonlanceNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceNeutral1NPC[UnityEngine.Random.Range(0, pantheonDragonlanceNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceNeutral2NPC[UnityEngine.Random.Range(0, pantheonDragonlanceNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceChaoticNPC[UnityEngine.Random.Range(0, pantheonDragonlanceChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceEvilNPC[UnityEngine.Random.Range(0, pantheonDragonlanceEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceLawfulNPC[UnityEngine.Random.Range(0, pantheonDragonlanceLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceEvilNPC[UnityEngine.Random.Range(0, pantheonDragonlanceEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceNeutral1NPC[UnityEngine.Random.Range(0, pantheonDragonlanceNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonDragonlanceEvilNPC[UnityEngine.Random.Range(0, pantheonDragonlanceEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonDragonlanceChaoticNPC[UnityEngine.Random.Range(0, pantheonDragonlanceChaoticNPC.Length)];
                    }
                }
                break;
            // In this case the Evil and Chaotic lists have 5 entries each. A Chaotic Evil roll
            // gives an entry found in only one of them 0.5 × 1/5 = 0.1, and the one entry found in
            // both 0.2.
            case "Greyhawk":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkGoodNPC[UnityEngine.Random.Range(0, pantheonGreyhawkGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkLawfulNPC[UnityEngine.Random.Range(0, pantheonGreyhawkLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkGoodNPC[UnityEngine.Random.Range(0, pantheonGreyhawkGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkNeutral1NPC[UnityEngine.Random.Range(0, pantheonGreyhawkNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkGoodNPC[UnityEngine.Random.Range(0, pantheonGreyhawkGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkChaoticNPC[UnityEngine.Random.Range(0, pantheonGreyhawkChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkNeutral2NPC[UnityEngine.Random.Range(0, pantheonGreyhawkNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkLawfulNPC[UnityEngine.Random.Range(0, pantheonGreyhawkLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkNeutral2NPC[UnityEngine.Random.Range(0, pantheonGreyhawkNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkNeutral1NPC[UnityEngine.Random.Range(0, pantheonGreyhawkNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkNeutral2NPC[UnityEngine.Random.Range(0, pantheonGreyhawkNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkChaoticNPC[UnityEngine.Random.Range(0, pantheonGreyhawkChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkEvilNPC[UnityEngine.Random.Range(0, pantheonGreyhawkEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkLawfulNPC[UnityEngine.Random.Range(0, pantheonGreyhawkLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkEvilNPC[UnityEngine.Random.Range(0, pantheonGreyhawkEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkNeutral1NPC[UnityEngine.Random.Range(0, pantheonGreyhawkNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonGreyhawkEvilNPC[UnityEngine.Random.Range(0, pantheonGreyhawkEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonGreyhawkChaoticNPC[UnityEngine.Random.Range(0, pantheonGreyhawkChaoticNPC.Length)];
                    }
                }
                break;
            // Olympian label. The 2-entry Lawful list makes Lawful rolls favour Athena and Nike
            // heavily, each getting 0.25 from that side of the coin alone.
            case "Olympian":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianGoodNPC[UnityEngine.Random.Range(0, pantheonOlympianGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianLawfulNPC[UnityEngine.Random.Range(0, pantheonOlympianLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianGoodNPC[UnityEngine.Random.Range(0, pantheonOlympianGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianNeutral1NPC[UnityEngine.Random.Range(0, pantheonOlympianNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianGoodNPC[UnityEngine.Random.Range(0, pantheonOlympianGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianChaoticNPC[UnityEngine.Random.Range(0, pantheonOlympianChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianNeutral2NPC[UnityEngine.Random.Range(0, pantheonOlympianNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianLawfulNPC[UnityEngine.Random.Range(0, pantheonOlympianLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianNeutral2NPC[UnityEngine.Random.Range(0, pantheonOlympianNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianNeutral1NPC[UnityEngine.Random.Range(0, pantheonOlympianNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianNeutral2NPC[UnityEngine.Random.Range(0, pantheonOlympianNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianChaoticNPC[UnityEngine.Random.Range(0, pantheonOlympianChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianEvilNPC[UnityEngine.Random.Range(0, pantheonOlympianEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianLawfulNPC[UnityEngine.Random.Range(0, pantheonOlympianLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianEvilNPC[UnityEngine.Random.Range(0, pantheonOlympianEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianNeutral1NPC[UnityEngine.Random.Range(0, pantheonOlympianNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonOlympianEvilNPC[UnityEngine.Random.Range(0, pantheonOlympianEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonOlympianChaoticNPC[UnityEngine.Random.Range(0, pantheonOlympianChaoticNPC.Length)];
                    }
                }
                break;
            // Egyptian label. The true Neutral roll here uses the 4-entry Neutral2 and 5-entry
            // Neutral1 lists, so Thoth, who is in both, gets 0.5 × 1/4 + 0.5 × 1/5 = 0.225.
            case "Egyptian":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianGoodNPC[UnityEngine.Random.Range(0, pantheonEgyptianGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianLawfulNPC[UnityEngine.Random.Range(0, pantheonEgyptianLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianGoodNPC[UnityEngine.Random.Range(0, pantheonEgyptianGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianNeutral1NPC[UnityEngine.Random.Range(0, pantheonEgyptianNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianGoodNPC[UnityEngine.Random.Range(0, pantheonEgyptianGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianChaoticNPC[UnityEngine.Random.Range(0, pantheonEgyptianChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianNeutral2NPC[UnityEngine.Random.Range(0, pantheonEgyptianNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianLawfulNPC[UnityEngine.Random.Range(0, pantheonEgyptianLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianNeutral2NPC[UnityEngine.Random.Range(0, pantheonEgyptianNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianNeutral1NPC[UnityEngine.Random.Range(0, pantheonEgyptianNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianNeutral2NPC[UnityEngine.Random.Range(0, pantheonEgyptianNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianChaoticNPC[UnityEngine.Random.Range(0, pantheonEgyptianChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianEvilNPC[UnityEngine.Random.Range(0, pantheonEgyptianEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianLawfulNPC[UnityEngine.Random.Range(0, pantheonEgyptianLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianEvilNPC[UnityEngine.Random.Range(0, pantheonEgyptianEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianNeutral1NPC[UnityEngine.Random.Range(0, pantheonEgyptianNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonEgyptianEvilNPC[UnityEngine.Random.Range(0, pantheonEgyptianEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonEgyptianChaoticNPC[UnityEngine.Random.Range(0, pantheonEgyptianChaoticNPC.Length)];
                    }
                }
                break;
            // The Asgardian label maps to the pantheonNorse arrays. No case label matches the word
            // Norse itself, so a crate whose pantheon string is Norse gets the default text.
            case "Asgardian":
                if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseGoodNPC[UnityEngine.Random.Range(0, pantheonNorseGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseLawfulNPC[UnityEngine.Random.Range(0, pantheonNorseLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseGoodNPC[UnityEngine.Random.Range(0, pantheonNorseGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseNeutral1NPC[UnityEngine.Random.Range(0, pantheonNorseNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Good"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseGoodNPC[UnityEngine.Random.Range(0, pantheonNorseGoodNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseChaoticNPC[UnityEngine.Random.Range(0, pantheonNorseChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseNeutral2NPC[UnityEngine.Random.Range(0, pantheonNorseNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseLawfulNPC[UnityEngine.Random.Range(0, pantheonNorseLawfulNPC.Length)];
                    }
                }
                else if ((firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral")))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseNeutral2NPC[UnityEngine.Random.Range(0, pantheonNorseNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseNeutral1NPC[UnityEngine.Random.Range(0, pantheonNorseNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Neutral"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseNeutral2NPC[UnityEngine.Random.Range(0, pantheonNorseNeutral2NPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseChaoticNPC[UnityEngine.Random.Range(0, pantheonNorseChaoticNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Lawful") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseEvilNPC[UnityEngine.Random.Range(0, pantheonNorseEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseLawfulNPC[UnityEngine.Random.Range(0, pantheonNorseLawfulNPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseEvilNPC[UnityEngine.Random.Range(0, pantheonNorseEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseNeutral1NPC[UnityEngine.Random.Range(0, pantheonNorseNeutral1NPC.Length)];
                    }
                }
                else if (firstAlignment.Equals("Chaotic") && secondAlignment.Equals("Evil"))
                {
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        dietyToReturn = pantheonNorseEvilNPC[UnityEngine.Random.Range(0, pantheonNorseEvilNPC.Length)];
                    }
                    else
                    {
                        dietyToReturn = pantheonNorseChaoticNPC[UnityEngine.Random.Range(0, pantheonNorseChaoticNPC.Length)];
                    }
                }
                break;
        }

        // Returns either a verbatim list entry or the default text set at the top; no case returns
        // early.
        return dietyToReturn;
    }

    #endregion

    #region Originally From stuff

    /// <summary>
    /// Builds an origin line for the active crate's setting. The line starts with two line breaks,
    /// then the Originally From label wrapped in Unity rich-text color and bold tags, then one
    /// uniformly chosen name from the matching list. Appending it to a body of text therefore
    /// starts a new paragraph.
    /// </summary>
    public string GetOriginallyFromLocation()
    {
        // Keys on the setting string, not the pantheon, so the origin and the deity can come from
        // different groups if the crate stores mismatched values.
        switch (GetSetting(activeWorldNumber))
        {
            case "Forgotten Realms":
                return ("\n\n<color=black><b>Originally From:</b></color> " + settingForgottenRealmsLocations[UnityEngine.Random.Range(0, settingForgottenRealmsLocations.Length)]);
            case "Eberron":
                return ("\n\n<color=black><b>Originally From:</b></color> " + settingEberronLocations[UnityEngine.Random.Range(0, settingEberronLocations.Length)]);
            case "Dragonlance":
                return ("\n\n<color=black><b>Originally From:</b></color> " + settingDragonlanceLocations[UnityEngine.Random.Range(0, settingDragonlanceLocations.Length)]);
            case "Greyhawk":
                return ("\n\n<color=black><b>Originally From:</b></color> " + settingGreyhawkLocations[UnityEngine.Random.Range(0, settingGreyhawkLocations.Length)]);
            // Custom returns an empty string, so appending the result adds nothing, not even the
            // leading line breaks.
            case "Custom":
                return string.Empty;
        }

        // Any other value, including the empty string Startup stores, returns this error text
        // instead of an origin line. A caller that appends the result shows this text as it is.
        return "Setting Error";
    }

    #endregion

    #region World active Stuff

    /// <summary>
    /// The index must be 0 to 5 after Startup, or fall within the length of the array last given to
    /// SetWorldsAreActive.
    /// </summary>
    public void SetWorldIsActive(bool tempWorldIsActive, int crateNumber)
    {
        worldIsActive[crateNumber] = tempWorldIsActive;
    }

    /// <summary>
    /// Stores the caller's array itself, and GetWorldsAreActive returns that same reference.
    /// </summary>
    public void SetWorldsAreActive(bool [] tempWorldsAreActive)
    {
        worldIsActive = tempWorldsAreActive;
    }

    public bool GetWorldIsActive(int crateNumber)
    {
        return worldIsActive[crateNumber];
    }

    public bool[] GetWorldsAreActive()
    {
        return worldIsActive;
    }

    #endregion

    #region Active Generator Stuff

    /// <summary>
    /// Stores the name as given; GetActiveGenerator returns it unchanged, and no other method here
    /// reads it.
    /// </summary>
    public void SetActiveGenerator(string generatorToSet)
    {
        activeGenerator = generatorToSet;
    }

    public string GetActiveGenerator()
    {
        return activeGenerator;
    }

    #endregion

    #region Save NPC Stuff

    /// <summary>
    /// Returns row 1, the saved text, from column selectedNPC of the active crate's table; the name
    /// in row 0 is not returned here. It throws NullReferenceException if that crate has no table
    /// yet, and IndexOutOfRangeException if the index is not below the column count.
    /// </summary>
    public string GetSavedNPC(int selectedNPC)
    {
        return (savedNPCs[GetActiveWorld()][1, selectedNPC]);
    }

    /// <summary>
    /// Returns the outer jagged array itself, including null entries for crates with nothing saved.
    /// </summary>
    public string[][,] GetAllSavedNPCs()
    {
        return savedNPCs;
    }

    // New location stuff

    public string GetLocation()
    {
        return location;
    }

    /// <summary>
    /// Appends one item to the active crate's NPC table. It builds a table one column wider, copies
    /// both rows, and writes the name and text into the new last column. With 2 items, size is 2,
    /// the new table is string[2, 3], columns 0 and 1 are copied, and the new item lands in column
    /// 2. A null table counts as size 0 and becomes string[2, 1]. Duplicate names are stored again,
    /// not merged.
    /// </summary>
    public void SetSavedNPC(string npcName, string npcToSave)
    {
        // Keeps the old table reference before the slot is overwritten below; without it, the copy
        // loop would have no source.
        string[,] tempSaved = savedNPCs[GetActiveWorld()];

        int size = 0;

        // The first save for a crate finds null here, so size stays 0 and the copy loop is
        // skipped.
        if (savedNPCs[GetActiveWorld()] != null)
        {
            size = savedNPCs[GetActiveWorld()].GetLength(1);
        }

        // A fresh array is allocated on every save, so the cost of adding grows with the number of
        // items already stored.
        savedNPCs[GetActiveWorld()] = new string[2, size + 1];

        if (tempSaved != null)
        {
            // Copies column by column, writing row 0 and row 1 explicitly. The merchant method and
            // the later ones use an inner loop over both rows instead, with the same result.
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                savedNPCs[GetActiveWorld()][0, x] = tempSaved[0, x];
                savedNPCs[GetActiveWorld()][1, x] = tempSaved[1, x];
            }
        }

        // GetLength(1) - 1 is the new last column, which equals the old size. The name goes in row
        // 0 and the text in row 1, so GetSavedNPC finds the text by the same index.
        savedNPCs[GetActiveWorld()][0, savedNPCs[GetActiveWorld()].GetLength(1) - 1] = npcName;
        savedNPCs[GetActiveWorld()][1, savedNPCs[GetActiveWorld()].GetLength(1) - 1] = npcToSave;   

        // Runs after the table is rebuilt, so the state passed on to Managers.Data.SaveGameState
        // already includes the new item.
        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Replaces all six crate tables at once with the caller's jagged array, by reference. Unlike
    /// the per-item methods, it does not call SaveGameState.
    /// </summary>
    public void SetAllSavedNPCs(string[][,] allSavedNPCs)
    {
        savedNPCs = allSavedNPCs;
    }

    #endregion

    #region Save Merchant Stuff

    /// <summary>
    /// Does the same lookup as GetSavedNPC on the merchant table: row 1 of the chosen column for
    /// the active crate.
    /// </summary>
    public string GetSavedMerchant(int selectedMerchant)
    {
        return (savedMerchants[GetActiveWorld()][1, selectedMerchant]);
    }

    public string[][,] GetAllSavedMerchants()
    {
        return savedMerchants;
    }

    /// <summary>
    /// Appends a merchant to the active crate's table and accepts a null table on the first call.
    /// After three merchants, a fourth call reads size 3, allocates string[2, 4], copies columns 0
    /// to 2 and writes the new pair into column 3.
    /// </summary>
    public void SetSavedMerchant(string merchantName, string merchantToSave)
    {
        string[,] tempSaved = savedMerchants[GetActiveWorld()];

        int size = 0;

        if (savedMerchants[GetActiveWorld()] != null)
        {
            size = savedMerchants[GetActiveWorld()].GetLength(1);
        }

        savedMerchants[GetActiveWorld()] = new string[2, size + 1];

        if (tempSaved != null)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                // The inner loop covers rows 0 and 1. Its fixed bound of 2 matches the first
                // dimension every table here is created with.
                for (int y = 0; y < 2; y++)
                {
                    savedMerchants[GetActiveWorld()][y, x] = tempSaved[y, x];
                }
            }
        }

        savedMerchants[GetActiveWorld()][0, savedMerchants[GetActiveWorld()].GetLength(1) - 1] = merchantName;
        savedMerchants[GetActiveWorld()][1, savedMerchants[GetActiveWorld()].GetLength(1) - 1] = merchantToSave;

        // Persisting happens per item, so saving five merchants in a row calls SaveGameState five
        // times.
        Managers.Data.SaveGameState();
    }

    public void SetAllSavedMerchants(string[][,] allSavedMerchants)
    {
        savedMerchants = allSavedMerchants;
    }

    #endregion

    #region Save Establishment Stuff

    /// <summary>
    /// Indices shift after DeleteEstablishment, so an index taken before a delete can point at the
    /// next item or past the end.
    /// </summary>
    public string GetSavedEstablishment(int selectedEstablishment)
    {
        return (savedEstablishments[GetActiveWorld()][1, selectedEstablishment]);
    }

    public string[][,] GetAllSavedEstablishments()
    {
        return savedEstablishments;
    }

    /// <summary>
    /// Appends an establishment, with the same null-tolerant first call as SetSavedMerchant. The
    /// item always goes into the last column, so items keep the order in which they were saved.
    /// </summary>
    public void SetSavedEstablishment(string establishmentName, string establishmentToSave)
    {
        string[,] tempSaved = savedEstablishments[GetActiveWorld()];

        int size = 0;

        if (savedEstablishments[GetActiveWorld()] != null)
        {
            size = savedEstablishments[GetActiveWorld()].GetLength(1);
        }

        savedEstablishments[GetActiveWorld()] = new string[2, size + 1];

        if (tempSaved != null)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                for (int y = 0; y < 2; y++)
                {
                    savedEstablishments[GetActiveWorld()][y, x] = tempSaved[y, x];
                }
            }
        }

        // The new item's index equals the count before this call. That is the number to pass to
        // GetSavedEstablishment to read it back.
        savedEstablishments[GetActiveWorld()][0, savedEstablishments[GetActiveWorld()].GetLength(1) - 1] = establishmentName;
        savedEstablishments[GetActiveWorld()][1, savedEstablishments[GetActiveWorld()].GetLength(1) - 1] = establishmentToSave;

        Managers.Data.SaveGameState();
    }

    public void SetAllSavedEstablishments(string[][,] allSavedEstablishments)
    {
        savedEstablishments = allSavedEstablishments;
    }

    #endregion

    #region Save Quest Stuff

    /// <summary>
    /// Returns only the text row. A caller that lists names has to read row 0 through
    /// GetAllSavedQuests.
    /// </summary>
    public string GetSavedQuest(int selectedQuest)
    {
        return (savedQuests[GetActiveWorld()][1, selectedQuest]);
    }

    public string[][,] GetAllSavedQuests()
    {
        return savedQuests;
    }

    /// <summary>
    /// Appends a quest to the active crate only, leaving the other five crates' tables untouched. A
    /// quest saved while crate 2 is active is not returned by GetSavedQuest after switching to
    /// crate 4.
    /// </summary>
    public void SetSavedQuest(string questName, string questToSave)
    {
        string[,] tempSaved = savedQuests[GetActiveWorld()];

        int size = 0;

        if (savedQuests[GetActiveWorld()] != null)
        {
            size = savedQuests[GetActiveWorld()].GetLength(1);
        }

        // The slot now points at a new table. A caller that kept the inner table from an earlier
        // GetAllSavedQuests()[n] still holds the old, shorter one, while reading through the outer
        // array reaches the new one.
        savedQuests[GetActiveWorld()] = new string[2, size + 1];

        if (tempSaved != null)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                for (int y = 0; y < 2; y++)
                {
                    savedQuests[GetActiveWorld()][y, x] = tempSaved[y, x];
                }
            }
        }

        savedQuests[GetActiveWorld()][0, savedQuests[GetActiveWorld()].GetLength(1) - 1] = questName;
        savedQuests[GetActiveWorld()][1, savedQuests[GetActiveWorld()].GetLength(1) - 1] = questToSave;

        Managers.Data.SaveGameState();
    }

    public void SetAllSavedQuests(string[][,] allSavedQuests)
    {
        savedQuests = allSavedQuests;
    }

    #endregion

    #region Save Bounty Stuff

    /// <summary>
    /// Reads row 1 of the bounty table for the active crate. The bounty UI fields further down are
    /// separate and are not filled from here.
    /// </summary>
    public string GetSavedBounty(int selectedBounty)
    {
        return (savedBounties[GetActiveWorld()][1, selectedBounty]);
    }

    public string[][,] GetAllSavedBounties()
    {
        return savedBounties;
    }

    /// <summary>
    /// Appends a bounty. As with the other SetSaved methods, the first call for a crate gets index
    /// 0, because size starts at 0 and the table becomes string[2, 1].
    /// </summary>
    public void SetSavedBounty(string bountyName, string bountyToSave)
    {
        string[,] tempSaved = savedBounties[GetActiveWorld()];

        int size = 0;

        if (savedBounties[GetActiveWorld()] != null)
        {
            size = savedBounties[GetActiveWorld()].GetLength(1);
        }

        savedBounties[GetActiveWorld()] = new string[2, size + 1];

        if (tempSaved != null)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                for (int y = 0; y < 2; y++)
                {
                    savedBounties[GetActiveWorld()][y, x] = tempSaved[y, x];
                }
            }
        }

        savedBounties[GetActiveWorld()][0, savedBounties[GetActiveWorld()].GetLength(1) - 1] = bountyName;
        savedBounties[GetActiveWorld()][1, savedBounties[GetActiveWorld()].GetLength(1) - 1] = bountyToSave;

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Replaces every crate's bounty table by reference. Any inner table the caller later edits
    /// changes this state without a SaveGameState call.
    /// </summary>
    public void SetAllSavedBounties(string[][,] allSavedBounties)
    {
        savedBounties = allSavedBounties;
    }

    #endregion

    #region Saving items

    /// <summary>
    /// Appends like SetSavedNPC, but reads the active crate through
    /// Managers.Player.GetActiveWorld() and takes the old table's length without a null check. The
    /// crate must already have a table: one still null from Startup throws NullReferenceException
    /// here. The new item goes into the column numbered by the old length, so column 4 when 4 items
    /// exist.
    /// </summary>
    public void SaveNPC(string saveName, string npcToSave)
    {
        // The crate index comes from the shared Managers.Player accessor rather than this
        // instance's activeWorldNumber. It names the same crate only when that accessor resolves
        // to this component.
        string[,] tempSaved = savedNPCs[Managers.Player.GetActiveWorld()];

        savedNPCs[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) + 1];

        // Copies row by row, with the outer loop over rows. This fills the same cells as the
        // column-first loops in the SetSaved methods.
        for (int i = 0; i < 2; i++)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                savedNPCs[Managers.Player.GetActiveWorld()][i, x] = tempSaved[i, x];
            }
        }

        // tempSaved.GetLength(1) is the old count, and therefore the index of the new last column.
        savedNPCs[Managers.Player.GetActiveWorld()][0, tempSaved.GetLength(1)] = saveName;
        savedNPCs[Managers.Player.GetActiveWorld()][1, tempSaved.GetLength(1)] = npcToSave;

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Does the same append on the merchant table, with the same non-null requirement. An existing
    /// table with no columns, string[2, 0], is fine and grows to one column; only a null table
    /// fails.
    /// </summary>
    public void SaveMerchant(string saveName, string merchantToSave)
    {
        string[,] tempSaved = savedMerchants[Managers.Player.GetActiveWorld()];

        savedMerchants[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) + 1];

        for (int i = 0; i < 2; i++)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                savedMerchants[Managers.Player.GetActiveWorld()][i, x] = tempSaved[i, x];
            }
        }

        savedMerchants[Managers.Player.GetActiveWorld()][0, tempSaved.GetLength(1)] = saveName;
        savedMerchants[Managers.Player.GetActiveWorld()][1, tempSaved.GetLength(1)] = merchantToSave;

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Establishment version of the append. After the last item is deleted, the table is string[2,
    /// 0] rather than null, so this method keeps working for that crate.
    /// </summary>
    public void SaveEstablishment(string saveName, string establishmentToSave)
    {
        string[,] tempSaved = savedEstablishments[Managers.Player.GetActiveWorld()];

        savedEstablishments[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) + 1];

        for (int i = 0; i < 2; i++)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                savedEstablishments[Managers.Player.GetActiveWorld()][i, x] = tempSaved[i, x];
            }
        }

        savedEstablishments[Managers.Player.GetActiveWorld()][0, tempSaved.GetLength(1)] = saveName;
        savedEstablishments[Managers.Player.GetActiveWorld()][1, tempSaved.GetLength(1)] = establishmentToSave;

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Quest version of the append. For a crate that already has a table, the result matches
    /// SetSavedQuest, including the index given to the new item.
    /// </summary>
    public void SaveQuest(string saveName, string questToSave)
    {
        string[,] tempSaved = savedQuests[Managers.Player.GetActiveWorld()];

        savedQuests[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) + 1];

        for (int i = 0; i < 2; i++)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                savedQuests[Managers.Player.GetActiveWorld()][i, x] = tempSaved[i, x];
            }
        }

        savedQuests[Managers.Player.GetActiveWorld()][0, tempSaved.GetLength(1)] = saveName;
        savedQuests[Managers.Player.GetActiveWorld()][1, tempSaved.GetLength(1)] = questToSave;

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Bounty version of the append. Like the others, it calls Managers.Data.SaveGameState only
    /// after both rows of the new column are written.
    /// </summary>
    public void SaveBounty(string saveName, string bountyToSave)
    {
        string[,] tempSaved = savedBounties[Managers.Player.GetActiveWorld()];

        savedBounties[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) + 1];

        for (int i = 0; i < 2; i++)
        {
            for (int x = 0; x < tempSaved.GetLength(1); x++)
            {
                savedBounties[Managers.Player.GetActiveWorld()][i, x] = tempSaved[i, x];
            }
        }

        savedBounties[Managers.Player.GetActiveWorld()][0, tempSaved.GetLength(1)] = saveName;
        savedBounties[Managers.Player.GetActiveWorld()][1, tempSaved.GetLength(1)] = bountyToSave;

        Managers.Data.SaveGameState();
    }

    #endregion

    #region Deleting items

    /// <summary>
    /// Removes column npcNumberToDelete from the active crate's NPC table and closes the gap.
    /// Columns A, B, C with index 1 give a string[2, 2]: x = 0 copies A to column 0, x = 1 is
    /// skipped, and x = 2 copies C to column 1. Items after the removed one move down one index.
    /// </summary>
    public void DeleteNPC(int npcNumberToDelete)
    {
        string[,] tempSaved = savedNPCs[Managers.Player.GetActiveWorld()];

        // The table must exist and have at least one column. From a string[2, 0], the new length
        // would be -1, which throws before anything is copied. npcNumberToDelete must also be a
        // valid column index; otherwise no column is skipped and the copy runs one column past the
        // end of the new table.
        savedNPCs[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) - 1];

        // tempX is the next free column in the new table. Once the deleted column has been passed,
        // it lags x by one.
        int tempX = 0;

        for (int x = 0; x < tempSaved.GetLength(1); x++)
        {
            for (int y = 0; y < 2; y++)
            {
                // The skip test looks only at the column, so both rows of the deleted column are
                // dropped together.
                if (x != npcNumberToDelete)
                {
                    savedNPCs[Managers.Player.GetActiveWorld()][y, tempX] = tempSaved[y, x];
                    // tempX advances after row 1, so rows 0 and 1 of one source column land in the
                    // same destination column.
                    if (y == 1)
                    {
                        tempX++;
                    }
                }
            }
        }

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Merchant version of the removal. Deleting index 0 from four merchants copies old columns 1,
    /// 2 and 3 into new columns 0, 1 and 2, so every remaining merchant's index drops by one.
    /// </summary>
    public void DeleteMerchant(int merchantNumberToDelete)
    {
        string[,] tempSaved = savedMerchants[Managers.Player.GetActiveWorld()];

        savedMerchants[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) - 1];

        int tempX = 0;

        for (int x = 0; x < tempSaved.GetLength(1); x++)
        {
            for (int y = 0; y < 2; y++)
            {
                if (x != merchantNumberToDelete)
                {
                    savedMerchants[Managers.Player.GetActiveWorld()][y, tempX] = tempSaved[y, x];
                    if (y == 1)
                    {
                        tempX++;
                    }
                }
            }
        }

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Establishment removal. Deleting the last index, say 3 of 4, copies columns 0 to 2 unchanged
    /// and leaves column 3 out.
    /// </summary>
    public void DeleteEstablishment(int establishmentNumberToDelete)
    {
        string[,] tempSaved = savedEstablishments[Managers.Player.GetActiveWorld()];

        savedEstablishments[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) - 1];

        int tempX = 0;

        for (int x = 0; x < tempSaved.GetLength(1); x++)
        {
            for (int y = 0; y < 2; y++)
            {
                if (x != establishmentNumberToDelete)
                {
                    savedEstablishments[Managers.Player.GetActiveWorld()][y, tempX] = tempSaved[y, x];
                    if (y == 1)
                    {
                        tempX++;
                    }
                }
            }
        }

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Quest removal. Removing the only quest leaves a string[2, 0] table rather than null, and
    /// GetSavedQuest then throws for any index.
    /// </summary>
    public void DeleteQuest(int questNumberToDelete)
    {
        string[,] tempSaved = savedQuests[Managers.Player.GetActiveWorld()];

        savedQuests[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) - 1];

        int tempX = 0;

        for (int x = 0; x < tempSaved.GetLength(1); x++)
        {
            for (int y = 0; y < 2; y++)
            {
                if (x != questNumberToDelete)
                {
                    savedQuests[Managers.Player.GetActiveWorld()][y, tempX] = tempSaved[y, x];
                    if (y == 1)
                    {
                        tempX++;
                    }
                }
            }
        }

        Managers.Data.SaveGameState();
    }

    /// <summary>
    /// Bounty removal. SaveGameState is called only after the copy loop finishes, so this call
    /// hands on the finished, shorter table.
    /// </summary>
    public void DeleteBounty(int bountyNumberToDelete)
    {
        string[,] tempSaved = savedBounties[Managers.Player.GetActiveWorld()];

        savedBounties[Managers.Player.GetActiveWorld()] = new string[2, tempSaved.GetLength(1) - 1];

        int tempX = 0;

        for (int x = 0; x < tempSaved.GetLength(1); x++)
        {
            for (int y = 0; y < 2; y++)
            {
                if (x != bountyNumberToDelete)
                {
                    savedBounties[Managers.Player.GetActiveWorld()][y, tempX] = tempSaved[y, x];
                    if (y == 1)
                    {
                        tempX++;
                    }
                }
            }
        }

        Managers.Data.SaveGameState();
    }

    #endregion

    #region Inapp Purchased Stuff

    /// <summary>
    /// The getters return the stored flags as they are. No billing call is made here, so they
    /// reflect only what the SetPurchased methods last wrote.
    /// </summary>
    public bool GetPurchasedMerchant()
    {
        return purchasedMerchant;
    }

    public bool GetPurchasedEstablishment()
    {
        return purchasedEstablishment;
    }

    public bool GetPurchasedEnvironment()
    {
        return purchasedEnvironment;
    }

    public bool GetPurchasedQuest()
    {
        return purchasedQuest;
    }

    public bool GetPurchasedBounty()
    {
        return purchasedBounty;
    }

    public bool GetPurchasedTown()
    {
        return purchasedTown;
    }

    /// <summary>
    /// The setters overwrite the flag without side effects. Unlike the saved-item methods, they do
    /// not call SaveGameState.
    /// </summary>
    public void SetPurchasedMerchant(bool temp)
    {
        purchasedMerchant = temp;
    }

    public void SetPurchasedEstablishment(bool temp)
    {
        purchasedEstablishment = temp;
    }

    public void SetPurchasedEnvironment(bool temp)
    {
         purchasedEnvironment = temp;
    }

    public void SetPurchasedQuest(bool temp)
    {
        purchasedQuest = temp;
    }

    public void SetPurchasedBounty(bool temp)
    {
        purchasedBounty = temp;
    }

    public void SetPurchasedTown(bool temp)
    {
        purchasedTown = temp;
    }

    #endregion

    #region Product To Buy stuff

    /// <summary>
    /// Stores the reference only; no billing request is made here.
    /// </summary>
    public void SetProductToBuy(BillingProduct temp)
    {
        productToBuy = temp;
    }

    public BillingProduct GetProductToBuy()
    {
        return productToBuy;
    }

    #endregion

    #region Text In Scroll Stuff

    /// <summary>
    /// Reads the current text straight from the UI Text component, so it returns whatever the
    /// element shows at that moment.
    /// </summary>
    public string GetActiveData()
    {
        return (activedata.GetComponent<Text>().text);
    }

    /// <summary>
    /// Writes the text into the scroll's UI element. There is no separate field, so the UI
    /// component holds the only copy of this value.
    /// </summary>
    public void SetActiveData(string activeData)
    {
        activedata.GetComponent<Text>().text = (activeData);
    }

    /// <summary>
    /// Each bounty getter and setter pair works the same way on its own object, running
    /// GetComponent on every call.
    /// </summary>
    public string GetActiveBountyConditionText()
    {
        return (bountyConditionText.GetComponent<Text>().text);
    }

    public void SetActiveBountyConditionText(string activeBountyConditionText)
    {
       bountyConditionText.GetComponent<Text>().text = (activeBountyConditionText);
    }

    public string GetActiveBountyNameText()
    {
        return (bountyNameText.GetComponent<Text>().text);
    }

    public void SetActiveBountyNameText(string activeBountyNameText)
    {
        bountyNameText.GetComponent<Text>().text = (activeBountyNameText);
    }

    public string GetActiveBountyWantedForText()
    {
        return (bountyWantedForText.GetComponent<Text>().text);
    }

    public void SetActiveBountyWantedForText(string activeBountyWantedForText)
    {
        bountyWantedForText.GetComponent<Text>().text = (activeBountyWantedForText);
    }

    public string GetActiveBountyDescriptionText()
    {
        return (bountyDescriptionText.GetComponent<Text>().text);
    }

    public void SetActiveBountyDescriptionText(string activeBountyDescriptionText)
    {
        bountyDescriptionText.GetComponent<Text>().text = (activeBountyDescriptionText);
    }

    public string GetActiveBountyTurnInText()
    {
        return (bountyTurnInText.GetComponent<Text>().text);
    }

    public void SetActiveBountyTurnInText(string activeBountyTurnInText)
    {
        bountyTurnInText.GetComponent<Text>().text = (activeBountyTurnInText);
    }

    /// <summary>
    /// Returns the Image's current sprite, which is null if none is assigned.
    /// </summary>
    public Sprite GetActiveBountyPicHolder()
    {
        return (bountyPicHolder.GetComponent<Image>().sprite);
    }

    public void SetActiveBountyPicHolder(Sprite activeBountyPicHolder)
    {
        bountyPicHolder.GetComponent<Image>().sprite = (activeBountyPicHolder);
    }

    #endregion

    #region Position Stuff

    /// <summary>
    /// Takes a snapshot of the camera Animator's five position bools, in a fixed order: 0 At Shelf,
    /// 1 At Desk, 2 Main Menu, 3 Scroll View, 4 Map View. SetCurrentPosition and the coroutine read
    /// the same indices, so the order must change on both sides or neither.
    /// </summary>
    public bool[] GetCurrentPosition()
    {
        // Looks the Animator up on each call rather than reading the class field of the same name.
        Animator mainCameraAnimator = mainCamera.GetComponent<Animator>();

        bool[] tempCurrentPosition = new bool[5];

        tempCurrentPosition[0] = mainCameraAnimator.GetBool("At Shelf");
        tempCurrentPosition[1] = mainCameraAnimator.GetBool("At Desk");
        tempCurrentPosition[2] = mainCameraAnimator.GetBool("Main Menu");
        tempCurrentPosition[3] = mainCameraAnimator.GetBool("Scroll View");
        tempCurrentPosition[4] = mainCameraAnimator.GetBool("Map View");

        return tempCurrentPosition;
    }

    /// <summary>
    /// Starts the restore coroutine and returns at once, so the position is applied over the
    /// following frames, not by the time this returns. StartCoroutine needs this component's
    /// GameObject to be active.
    /// </summary>
    public void SetCurrentPosition(bool[] currentPosition)
    {
        StartCoroutine(MainCameraWaitForTransition(currentPosition));
    }

    #endregion

    #region Location Stuff

    /// <summary>
    /// Only stores the string; it does not move the camera or touch any animator.
    /// </summary>
    public void SetLocation(string tempLocation)
    {
        location = tempLocation;
    }

    #endregion

    /// <summary>
    /// Restores a position array from GetCurrentPosition onto the camera, first cutting the Intro
    /// animation short if it is playing. With Scroll View or Map View set, it goes to the desk
    /// first and applies the saved bools two frames later. With the desk main menu set, it applies
    /// the bools at once and then finishes the move. Any other position changes nothing beyond the
    /// intro skip. currentPosition needs at least five entries.
    /// </summary>
    IEnumerator MainCameraWaitForTransition (bool[] currentPosition)
    {
        Animator mainCameraAnimator = mainCamera.GetComponent<Animator>();

        // Checks layer 0's current state. If the intro is running, it is cut short by jumping to
        // At Shelf from normalized time 0.
        if (mainCameraAnimator.GetCurrentAnimatorStateInfo(0).IsName("Intro"))
        {
            mainCameraAnimator.Play("At Shelf", 0, 0.0f);
            // yield return 0 waits one frame, so the Animator has applied the jump before the next
            // checks read its state.
            yield return 0;
        }

        // Either view flag takes this branch, even when the desk or menu flags are also set,
        // because this test comes first.
        if (currentPosition[3] || currentPosition[4])
        {
            // Clears At Shelf and sets At Desk so the controller starts its move toward the desk.
            // The saved view bools are not set yet.
            mainCameraAnimator.SetBool("At Shelf", false);
            mainCameraAnimator.SetBool("At Desk", true);
            mainCameraAnimator.SetBool("At Shelf", false);
            // One frame lets the Animator take the transition, so the check below can see Move to
            // Desk.
            yield return 0;

            // If the move has started, it is skipped: the camera jumps to At Desk Main Menu from
            // time 0 instead of playing the move.
            if (mainCameraAnimator.GetCurrentAnimatorStateInfo(0).IsName("Move to Desk"))
            {
                mainCameraAnimator.Play("At Desk Main Menu", 0, 0.0f);

                // Each crate still in Moving to Desk is snapped to At Desk, and a crate in any
                // other state is left alone. There is one check per crate field, written out six
                // times.
                if (crate01.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate01.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate02.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate02.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate03.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate03.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate04.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate04.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate05.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate05.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate06.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate06.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }

                // The scroll stack is handled the same way: its bools are set to on table rather
                // than in crate, and it jumps to Wait on Table.
                mainMenuScrolls.GetComponent<Animator>().SetBool("In Crate", false);
                mainMenuScrolls.GetComponent<Animator>().SetBool("On Table", true);
                mainMenuScrolls.GetComponent<Animator>().Play("Wait on Table", 0, 0.0f);
                // Switches the UI to its portrait desk layout: landscape action bar off, portrait
                // action bar and main menu back button on.
                actionbarScript.SetLandscapeActionbarActive(false);
                actionbarScript.SetPortraitActionbarActive(true);
                actionbarScript.SetMainMenuBackButtonActive(true);
                // Allows only the two portrait orientations for autorotation.
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                Screen.autorotateToPortrait = true;
                Screen.autorotateToPortraitUpsideDown = true;
                // Forcing Portrait first rotates the screen now. Switching to AutoRotation right
                // after lets the device turn between the two portrait orientations enabled above.
                Screen.orientation = ScreenOrientation.Portrait;
                Screen.orientation = ScreenOrientation.AutoRotation;
            }

            // Another frame passes before the saved bools are applied, so the desk state set above
            // is already in place.
            yield return 0;

            // All five saved bools are applied last, on top of the desk state reached above.
            mainCameraAnimator.SetBool("At Shelf", currentPosition[0]);
            mainCameraAnimator.SetBool("At Desk", currentPosition[1]);
            mainCameraAnimator.SetBool("Main Menu", currentPosition[2]);
            mainCameraAnimator.SetBool("Scroll View", currentPosition[3]);
            mainCameraAnimator.SetBool("Map View", currentPosition[4]);
        }
        else if (currentPosition[1] && currentPosition[2])
        {
            // For desk plus main menu, the saved bools go in at once, since this target is the
            // desk menu itself.
            mainCameraAnimator.SetBool("At Shelf", currentPosition[0]);
            mainCameraAnimator.SetBool("At Desk", currentPosition[1]);
            mainCameraAnimator.SetBool("Main Menu", currentPosition[2]);
            mainCameraAnimator.SetBool("Scroll View", currentPosition[3]);
            mainCameraAnimator.SetBool("Map View", currentPosition[4]);
            // Waits one frame so the transition started by those bools shows in the state info.
            yield return 0;

            // Then takes the same shortcut as the other branch: a running Move to Desk is replaced
            // by At Desk Main Menu, the crates and scrolls are snapped, and the portrait layout is
            // set. No bools are written afterwards.
            if (mainCameraAnimator.GetCurrentAnimatorStateInfo(0).IsName("Move to Desk"))
            {
                mainCameraAnimator.Play("At Desk Main Menu", 0, 0.0f);

                if (crate01.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate01.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate02.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate02.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate03.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate03.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate04.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate04.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate05.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate05.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }
                if (crate06.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk"))
                {
                    crate06.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
                }

                mainMenuScrolls.GetComponent<Animator>().SetBool("In Crate", false);
                mainMenuScrolls.GetComponent<Animator>().SetBool("On Table", true);
                mainMenuScrolls.GetComponent<Animator>().Play("Wait on Table", 0, 0.0f);
                actionbarScript.SetLandscapeActionbarActive(false);
                actionbarScript.SetPortraitActionbarActive(true);
                actionbarScript.SetMainMenuBackButtonActive(true);
                Screen.autorotateToLandscapeLeft = false;
                Screen.autorotateToLandscapeRight = false;
                Screen.autorotateToPortrait = true;
                Screen.autorotateToPortraitUpsideDown = true;
                Screen.orientation = ScreenOrientation.Portrait;
                Screen.orientation = ScreenOrientation.AutoRotation;
            }
        }
    }
}
