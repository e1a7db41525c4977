/*
 * Drives the generators of the desk scene through typed commands such as tap, press, toggle and
 * wait, then asserts on the page text, label texts, camera state and which objects are shown.
 * Every test first calls Start and then OpenWorld, so a world is open at the desk before any
 * scroll is tapped. Press sends a button method to the display controller, Custom chains opening a
 * panel, ticking toggles and generating, and Page reads the textDisplay label that most generators
 * write. Every test ends by asserting that Engine.exceptions is empty, so any exception the engine
 * collected during the run fails it.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 7 to 13 of shared/JOBS.md (the desk's generators but the town), run as a user runs them:
/// the start's scene, driven through its command line, then the rules those jobs rest on.
/// </summary>
public class GeneratorTests : SceneTest
{
    /// <summary>
    /// A press command names an object and then one of its methods, as in "press actionbar
    /// NPCUIBackButtonPressed"; every Press here targets this object's controller.
    /// </summary>
    private const string Display = "displayUIController";

    private void Press(string method)
    {
        Type("press " + Display + " " + method);
    }

    /// <summary>Opens the custom panel, switches the given toggles on and presses its generate button.</summary>
    private void Custom(string generateMethod, params string[] toggles)
    {
        Press("OnCustomButtonPressed");
        // Each name becomes one command, so "establishmentTypeBar" gives "toggle
        // establishmentTypeBar on". Toggles are only switched on. A toggle that has a group
        // switches the group's others off when its object is active, so a later Custom call with
        // another choice replaces the earlier one.
        Type(toggles.Select(toggle => "toggle " + toggle + " on").ToArray());
        // The generate press comes last so that it reads the toggles ticked above.
        Press(generateMethod);
    }

    private string Page()
    {
        return Text("textDisplay");
    }

    // Job 7
    [Fact]
    public void EachScrollOpensItsDisplayWithItsButtonAndActionBars()
    {
        Start();
        OpenWorld();
        // Each pass taps one scroll from the desk and ends by going back to the desk, which the
        // next pass's tap starts from.
        foreach (string scroll in new[] { "NPC", "Merchant", "Establishment", "Environment", "Side Quest", "Bounty Board", "Town" })
        {
            Type("tap " + scroll);
            // The button label joins "Generate " and the scroll's name, so for instance "Side
            // Quest" gives "Generate Side Quest".
            Assert.Equal("Generate " + scroll, Text("generateRandomButtonText"));
            Assert.False(Shown(scroll));
            Assert.True(Shown("displayUI") && Shown("generateButton"));
            Assert.False(Shown("mainMenuBackButton"));
            if (scroll == "Town")
            {
                // The town alone switches the camera to the map and shows the map display instead
                // of the page.
                Assert.Equal("Map View", State("mainCamera"));
                Assert.True(Shown("townDisplay") && Shown("mapDisplay") && Shown("townMapShareButton") && Shown("landscapeSaveButton"));
                Assert.False(Shown("pageDisplay"));
            }
            else
            {
                Assert.Equal("Scroll View", State("mainCamera"));
                Assert.True(Shown("pageDisplay") && Shown("portraitDisplayBackButton"));
                // Both sides are compared as booleans, so the save and load pair must be shown for
                // every scroll but Environment and hidden for Environment.
                Assert.Equal(scroll != "Environment", Shown("portraitSaveButton") && Shown("portraitLoadButton"));
                Assert.Equal(scroll == "Bounty Board", Shown("portraitBountyShareButton"));
            }
            Type("press actionbar NPCUIBackButtonPressed");
            // Checked every pass, so every scroll's back button must return the camera to the desk
            // menu.
            Assert.Equal("At Desk Main Menu", State("mainCamera"));
        }
        Assert.Empty(Engine.exceptions);
    }

    // Job 8
    [Fact]
    public void NpcGeneratesAtRandomAndFromItsPanel()
    {
        Start();
        OpenWorld();
        Type("tap NPC");
        Press("OnGenerateRandomButtonPress");
        // Gender, then a race that may hold spaces such as "Hill Dwarf", then "named" and a first
        // and last name ending in a period.
        Assert.Matches("^(Male|Female) .+ named \\S+ \\S+\\.", Page());

        Press("OnCustomButtonPressed");
        Assert.True(Shown("npcDisplay"));
        // Clearing every race first leaves the tiefling toggle as the only race ticked.
        Press("OnSelectNoneNPCRacesButtonPressed");
        Type("toggle tieflingToggle on", "toggle npcGenderFemale on");
        Press("OnCustomNPCGenerateButtonPressed");
        Assert.StartsWith("Female Tiefling named ", Page());
        Assert.False(Shown("npcDisplay"));

        Press("OnCustomButtonPressed");
        Press("OnSelectAllNPCRacesButtonPressed");
        Type("toggle npcGenderMale on");
        Press("OnCustomNPCGenerateButtonPressed");
        Assert.StartsWith("Male ", Page());

        // No race ticked: any race.
        Press("OnCustomButtonPressed");
        Press("OnSelectNoneNPCRacesButtonPressed");
        Press("OnCustomNPCGenerateButtonPressed");
        // Gender Male was ticked on an earlier opening of the panel and is not changed here, so
        // the gender choice persists between openings while no race is ticked.
        Assert.Matches("^Male .+ named ", Page());
        Assert.False(Shown("npcDisplay"));

        Press("OnCustomButtonPressed");
        Press("OnCustomDisplayCloseButtonPress");
        Assert.False(Shown("npcDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    // The role that a caller gives is the character's occupation, read back through the getters.
    [Fact]
    public void AGuardsTextShowsItsRole()
    {
        Start();
        OpenWorld();
        // Called directly on the manager, bypassing the buttons.
        Managers.NPC.GenerateNPC("Forgotten Realms", "Guard", "Forgotten Realms", "Hill Dwarf", "Female");
        Assert.Equal("Hill Dwarf", Managers.NPC.GetNPCRace());
        Assert.Equal("Female", Managers.NPC.GetNPCGender());
        Assert.StartsWith("Female Hill Dwarf named " + Managers.NPC.GetNPCName(), Managers.NPC.GetNPC());
        Assert.Contains("<b>Occupation:</b></color> Guard", Managers.NPC.GetNPC());
        // The occupation getter gives the role lower-cased with an article between commas, so
        // "Guard" gives ", a guard,".
        Assert.Equal(", a guard,", Managers.NPC.GetNPCOccupation());
        Assert.Empty(Engine.exceptions);
    }

    // Job 9
    [Fact]
    public void MerchantGeneratesAtRandomAndFromItsPanel()
    {
        Start();
        OpenWorld();
        Type("tap Merchant");
        Press("OnGenerateRandomButtonPress");
        Assert.Contains("The merchant is a ", Page());

        Press("OnCustomButtonPressed");
        Press("OnSelectNoneNPCRacesButtonPressed");
        Type("toggle customMerchantDragonbornToggle on", "toggle merchantGenderFemale on");
        Press("OnCustomMerchantGenerateButtonPressed");
        Assert.Contains("The merchant is a Female Dragonborn named ", Page());
        Assert.False(Shown("customMerchantDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    // Job 10
    [Fact]
    public void EstablishmentGeneratesAtRandomAndOfAChosenType()
    {
        Start();
        OpenWorld();
        Type("tap Establishment");
        Press("OnGenerateRandomButtonPress");
        // One word of description comes before one of six establishment types, then "named the".
        Assert.Matches("^You see a \\w+ (tavern|inn|bar|hotel|boarding house|restaurant) named the ", Page());

        Custom("OnCustomEstablishmentGenerateButtonPressed", "establishmentTypeBoardingHouse");
        Assert.Matches("^You see a \\w+ boarding house named the ", Page());
        // Ticking the bar after the boarding house must give a bar, so the newer choice wins.
        Custom("OnCustomEstablishmentGenerateButtonPressed", "establishmentTypeBar");
        Assert.Matches("^You see a \\w+ bar named the ", Page());
        Assert.False(Shown("customEstablishmentDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    // Job 11
    [Fact]
    public void EnvironmentGeneratesAtRandomAndFromItsPanel()
    {
        Start();
        OpenWorld();
        Type("tap Environment");
        Press("OnGenerateRandomButtonPress");
        Assert.StartsWith("<b>Location:</b> ", Page());
        Assert.False(Shown("customEnvironmentDisplay"));

        Custom("OnCustomEnvironmentGenerateButtonPressed", "environmentSeasonWinter", "environmentClock24Hour", "environmentClimateTemperate",
               "environmentTerrainForest", "environmentTempCelsius");
        // The header joins the season with "time", then the climate and the terrain: Winter,
        // Temperate and Forest give "Wintertime in a Temperate Forest".
        Assert.StartsWith("<b>Location:</b> Wintertime in a Temperate Forest\n", Page());
        // With the 24 hour clock, hours are written as four digits, and "2300" is the last hour of
        // the day.
        Assert.Contains("\n2300: ", Page());
        Assert.False(Shown("customEnvironmentDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    // Job 12
    [Fact]
    public void SideQuestGeneratesAtRandomAndOfAChosenType()
    {
        Start();
        OpenWorld();
        Type("tap Side Quest");
        Press("OnGenerateRandomButtonPress");
        // Every quest text begins with two tabs.
        Assert.StartsWith("\t\t", Page());
        Assert.Contains("<b>Quest Giver:</b> ", Page());

        Custom("OnCustomQuestGenerateButtonPressed", "questTypeEvent");
        Assert.StartsWith("\t\tHelp! ", Page());
        Custom("OnCustomQuestGenerateButtonPressed", "questTypeDelivery");
        // The delivery text begins with the quest giver's two-word name, "a" or "an" and a
        // lower-case word, then the request.
        Assert.Matches("^\t\t\\S+ \\S+, an? [a-z]+, says I need you to ", Page());
        Assert.False(Shown("customQuestDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    // Job 13
    [Fact]
    public void BountyBoardFillsThePosterAtRandomAndFromItsPanel()
    {
        Start();
        OpenWorld();
        Type("tap Bounty Board");
        // The poster stays hidden until something is generated.
        Assert.False(Shown("bountyBoardUI"));
        Press("OnGenerateRandomButtonPress");
        Assert.True(Shown("bountyBoardUI"));
        Assert.StartsWith("Wanted for ", Text("bountyWantedForText"));

        Custom("OnCustomBountyGenerateButtonPressed", "bountyConditionDead");
        Assert.Equal("Dead", Text("bountyConditionText"));
        Assert.False(Shown("customBountyDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ACustomCharacterKeepsItsRaceAndGenderEverywhere()
    {
        Start();
        OpenWorld();
        Type("tap NPC");
        // The random button does nothing while the NPC panel is open.
        Press("OnCustomButtonPressed");
        Press("OnGenerateRandomButtonPress");
        // Nothing has been generated yet in this run, so an empty page shows that the press wrote
        // nothing.
        Assert.Equal(string.Empty, Page());
        Press("OnSelectNoneNPCRacesButtonPressed");
        // Select None on the NPC panel also clears the race toggles of the merchant and bounty
        // panels.
        Assert.False(scene.Find("customMerchantHumanToggle").GetComponent<Toggle>().isOn);
        Assert.False(scene.Find("customBountyTieflingToggle").GetComponent<Toggle>().isOn);
        Type("toggle halforcToggle on", "toggle npcGenderMale on");
        Press("OnCustomNPCGenerateButtonPressed");
        Assert.StartsWith("Male Half-Orc named ", Page());

        // The merchant's guards follow the merchant's race and gender.
        Type("press actionbar NPCUIBackButtonPressed", "tap Merchant");
        Custom("OnCustomMerchantGenerateButtonPressed", "customMerchantWoodElfToggle", "merchantGenderMale");
        // Captures the gender and race before " named" for the merchant and for each numbered
        // guard; the lazy match stops at the first " named", so "Male Wood Elf named" gives "Male
        // Wood Elf".
        string[] people = Regex.Matches(Page(), "(?:merchant is a |Guard #\\d+:</b></color> )(\\w+ [\\w -]+?) named").Select(m => m.Groups[1].Value).ToArray();
        Assert.All(people, person => Assert.Equal("Male Wood Elf", person));

        // Select all ticks every panel's races again.
        Type("press actionbar NPCUIBackButtonPressed", "tap Bounty Board");
        Press("OnSelectAllNPCRacesButtonPressed");
        // Select All pressed from the bounty board ticks races on the NPC and merchant panels too.
        Assert.True(scene.Find("dragonbornToggle").GetComponent<Toggle>().isOn);
        Assert.True(scene.Find("customMerchantStoutHalflingToggle").GetComponent<Toggle>().isOn);
        Press("OnSelectNoneNPCRacesButtonPressed");
        Custom("OnCustomBountyGenerateButtonPressed", "customBountyHalfOrcToggle", "bountyGenderFemale", "bountyConditionAlive");
        Assert.Equal("Alive", Text("bountyConditionText"));
        // The description opens with the chosen gender and race.
        Assert.StartsWith("Description: A Female Half-Orc with ", Text("bountyDescriptionText"));
        Assert.True(Shown("bountyBoardUI"));
        Assert.NotNull(scene.Find("bountyPicHolder").GetComponent<Image>().sprite);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void DragonlanceAndAsgardianWorldsNameTheirOwnRacesAndGods()
    {
        Start();
        OpenWorld("Krynn", "dragonlanceSettingToggle", "dragonlancePantheonToggle");
        Type("tap NPC");
        Press("OnCustomButtonPressed");
        Press("OnSelectNoneNPCRacesButtonPressed");
        Type("toggle stoutHalflingToggle on");
        Press("OnCustomNPCGenerateButtonPressed");
        // In this setting the stout halfling toggle yields a "Stout Kender".
        Assert.Matches("^(Male|Female) Stout Kender named ", Page());
        // Twenty random rolls must never name the races that this setting renames.
        for (int i = 0; i < 20; i++)
        {
            Press("OnGenerateRandomButtonPress");
            Assert.DoesNotMatch("^\\w+ (Stout Halfling|Light-Foot Halfling|Hill Dwarf) named", Page());
        }

        // An Asgardian pantheon gives every character a god.
        Type("press actionbar NPCUIBackButtonPressed", "press actionbar BackButton", "wait 4");
        // A second world, with an Asgardian pantheon, is created and then selected from its crate
        // before its NPC scroll is tapped.
        CreateWorld("crate02", "Midgard", "greyhawkSettingToggle", "asgardianPantheonToggle");
        Type("tap crate02", "press worldPopups SelectWorldButtonPress", "wait 7", "tap NPC");
        for (int i = 0; i < 5; i++)
        {
            Press("OnGenerateRandomButtonPress");
            Assert.Contains("<b>Deity:</b></color> ", Page());
            // Every one of the five characters must have a Deity line and none may carry the error
            // text.
            Assert.DoesNotContain("Diety Error", Page());
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TheEnvironmentRollsEachRandomOptionAndKeepsOneClock()
    {
        Start();
        OpenWorld();
        Type("tap Environment");
        for (int i = 0; i < 5; i++)
        {
            Press("OnGenerateRandomButtonPress");
            // Fall is written without "time", so "Fall in a" is matched apart from "Wintertime in
            // a" and the other seasons.
            Assert.Matches("^<b>Location:</b> (Spring|Summer|Winter)time in a |^<b>Location:</b> Fall in a ", Page());
            Assert.DoesNotContain("Random", Page());
            // A heading followed directly by a line break would be an empty plant list.
            Assert.DoesNotMatch("<b>Edible Plants in the Area:</b> \n", Page());
        }

        // The 12 hour clock labels the hours and lists the encounters in AM and PM.
        string encounters = null;
        // An environment may have no encounter line, so generation is repeated up to ten times and
        // stops at the first one found.
        for (int i = 0; i < 10 && encounters == null; i++)
        {
            Custom("OnCustomEnvironmentGenerateButtonPressed", "environmentClock12Hour", "environmentTerrainUrban", "environmentTempFahrenheit");
            // The 12 hour clock starts the day at "12 AM".
            Assert.Contains("\n12 AM: ", Page());
            Match match = Regex.Match(Page(), "<b>Wilderness Encounters at:</b> (.+)\n");
            encounters = match.Success ? match.Groups[1].Value : null;
        }
        Assert.NotNull(encounters);
        // Each listed hour, split on ", ", must read like "3 PM".
        Assert.All(encounters.Split(", "), hour => Assert.Matches("^\\d+ (AM|PM)$", hour));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EachHourOfTheDayHasItsSkyAndEncountersAreListedUnderTheirHour()
    {
        Start();
        OpenWorld();
        Type("tap Environment");
        // A fixed seed makes the forty days the same on every run, so the afternoon check below is
        // repeatable.
        UnityEngine.Random.InitState(7);
        bool afternoonPrecipitation = false;
        for (int day = 0; day < 40; day++)
        {
            Custom("OnCustomEnvironmentGenerateButtonPressed", "environmentClock24Hour", "environmentTerrainUrban");
            // Hour rows are the lines that start with four digits and ": ", such as "0700: ".
            string[] rows = Page().Split('\n').Where(line => Regex.IsMatch(line, @"^\d{4}: ")).ToArray();
            Assert.Equal(24, rows.Length);
            // Every hour ends either in a sky description or in a precipitation amount ending
            // "in.".
            Assert.All(rows, row => Assert.Matches(@"(Skies|in\.)$", row));
            string[] precipitation = rows.Where(row => row.EndsWith("in.")).ToArray();
            // Precipitation begins at its start hour, late in the day too.
            afternoonPrecipitation |= precipitation.Length > 0 && string.CompareOrdinal(precipitation[0], "1200") >= 0;
            // A cloudy spell without precipitation lasts 1 to 8 hours.
            if (precipitation.Length == 0)
            {
                Assert.InRange(rows.Count(row => row.EndsWith("Cloudy Skies")), 0, 8);
            }
            Match encounters = Regex.Match(Page(), "<b>Wilderness Encounters at:</b> (.+)\n");
            if (encounters.Success)
            {
                // An encounter hour such as "1300" must start one of the rows, as "1300: ".
                Assert.All(encounters.Groups[1].Value.Split(", "), hour => Assert.Contains(rows, row => row.StartsWith(hour + ": ")));
            }
        }
        // At least one of the forty seeded days must start precipitation at noon or later.
        Assert.True(afternoonPrecipitation);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ARandomBountyFillsThePosterAndItsShareCopy()
    {
        Start();
        OpenWorld();
        Type("tap Bounty Board");
        Press("OnGenerateRandomButtonPress");
        Assert.Contains(Text("bountyConditionText"), new[] { "Dead", "Dead or Alive", "Alive" });
        // The name is three parts, the middle one in double quotes.
        Assert.Matches("^\\S+ \"[^\"]+\" \\S+$", Text("bountyNameText"));
        Assert.StartsWith("Description: A", Text("bountyDescriptionText"));
        Assert.StartsWith("Turn in this Bounty to ", Text("bountyTurnInText"));
        foreach (string field in new[] { "ConditionText", "NameText", "WantedForText", "DescriptionText", "TurnInText" })
        {
            // Each poster label has a share copy named by inserting "Share", so
            // "bountyConditionText" is mirrored by "bountyShareConditionText".
            Assert.Equal(Text("bounty" + field), Text("bountyShare" + field));
        }
        Sprite picture = scene.Find("bountyPicHolder").GetComponent<Image>().sprite;
        Assert.NotNull(picture);
        // The share copy must hold the same sprite object as the poster.
        Assert.Same(picture, scene.Find("bountySharePicHolder").GetComponent<Image>().sprite);
        Assert.False(Shown("bountyBoardShareUI"));
        // The bounty fills only the poster, never the page.
        Assert.Equal(string.Empty, Page());
        Assert.Empty(Engine.exceptions);
    }
}
