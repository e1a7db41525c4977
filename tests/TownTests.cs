/*
 * Drives the town part of the running start scene through SceneTest's scripted command line, where
 * Type sends taps, button presses, toggles, typed text, pointer moves, pinches and waits, and then
 * reads back UI text, pictures, scroll positions and Managers.Town state. Every test first calls
 * OpenTownDisplay, which starts the scene, opens a world, seeds Unity's random generator and taps
 * the Town scroll. GenerateCustomTown then fills and submits the custom panel. Tests that rebuild
 * a town reseed first so that the same town comes out again. Every test ends by asserting that
 * Engine.exceptions stayed empty.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;
using Xunit;

/// <summary>
/// Jobs 14, 15, 21 and the town part of 16 and 17 of shared/JOBS.md, run as a user runs them: the
/// start's scene, driven through its command line. Custom towns are villages or towns, so that the
/// runs stay quick.
/// </summary>
public class TownTests : SceneTest
{
    /// <summary>
    /// Fully transparent white: an overlay pixel equal to this marks nothing, and any other value
    /// shows a search match.
    /// </summary>
    private static readonly Color32 Clear = new Color32(255, 255, 255, 0);

    /// <summary>Opens the custom panel, picks a size and a race and a typed name (empty: a random one).</summary>
    private void GenerateCustomTown(string size, string race, string name)
    {
        // The random-name toggle is turned on exactly when the given name is empty, and the
        // (possibly empty) name is typed either way; the closing one-second wait lets generation
        // finish before the caller reads the result.
        Type("press displayUIController OnCustomButtonPressed", "toggle townSize" + size + " on", "toggle townRace" + race + " on",
             "toggle randomTownNameToggle " + (name.Length == 0 ? "on" : "off"), "type townNameInputField " + name,
             "press displayUIController OnGenerateCustomTownButtonPress", "wait 1");
    }

    /// <summary>
    /// A world opened at the desk, then the Town scroll. The draws that follow are seeded so that a
    /// run repeats: now and then a 15-tile village finds too little grass for its municipal
    /// buildings, and GenerateTown's placement retries for ever.
    /// </summary>
    private void OpenTownDisplay()
    {
        Start();
        OpenWorld();
        // Seeded after the world opens and before the tap, so the town draws in every test start
        // from the same state.
        UnityEngine.Random.InitState(7);
        Type("tap Town");
    }

    private Texture2D Picture(string name)
    {
        // Texture of the named Image's sprite; the map pictures are 32 pixels per tile, so their
        // width is the town side times 32.
        return scene.Find(name).GetComponent<Image>().sprite.texture;
    }

    private Vector2 Scroll()
    {
        // Each axis of the normalized position runs from 0 to 1 across the scrollable range.
        return scene.Find("mapDisplay").GetComponent<ScrollRect>().normalizedPosition;
    }

    [Fact]
    public void RandomTownBuildsTheMapTitleAndInformation()
    {
        OpenTownDisplay();
        Type("press displayUIController OnGenerateRandomButtonPress");
        // Generation finishes only after time passes, so right after the press the title still
        // shows the placeholder text.
        Assert.Equal("Generating...", Text("townTitleDisplay"));

        Type("wait 1");
        Assert.Matches(@"^The (Village|Town|City) \S+$", Text("townTitleDisplay"));
        Assert.Matches(@"^An? (Human|Elven|Dwarvish|Halfling|Gnomish|Orcish) \w+ (Village|Town|City) with ", Text("townInformationText"));
        Assert.Contains("Population:", Text("townInformationText"));
        int side = Managers.Town.GetTownTiles().GetLength(0);
        // Any random size must come out between 15 and 123 tiles a side.
        Assert.InRange(side, 15, 123);
        // For example, a 15-tile village gives a 480-pixel picture.
        Assert.Equal(side * 32, Picture("townButton").width);
        Assert.Equal(Text("townTitleDisplay"), Managers.Town.GetTownName());
        Assert.Equal(Text("townInformationText"), Managers.Town.GetTownInfo());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void TownMapShowsItsPopupTilesSearchAndZoom()
    {
        OpenTownDisplay();
        Assert.False(Shown("townInformationPopup"));
        // One button both opens and closes the popup; the close button below is checked as a
        // second way out.
        Type("press townDisplay OnTownInformationButtonPressed");
        Assert.True(Shown("townInformationPopup"));
        Type("press townDisplay OnTownInformationButtonPressed");
        Assert.False(Shown("townInformationPopup"));
        Type("press townDisplay OnTownInformationButtonPressed", "press townDisplay OnTownInformationPopupCloseButtonPressed");
        Assert.False(Shown("townInformationPopup"));
        Type("press displayUIController OnCustomButtonPressed", "press townDisplay OnCustomTownPopupCloseButtonPressed");
        // Closing the custom panel brings back the generate button.
        Assert.False(Shown("customTownDisplay"));
        Assert.True(Shown("generateButton"));

        GenerateCustomTown("Village", "Human", "Bree");
        string[,] tiles = Managers.Town.GetTownTiles();
        // The tiles are scanned row by row (x is the row, y the column) for the first whose text
        // contains "Residence:".
        int side = tiles.GetLength(0);
        (int x, int y) = Enumerable.Range(0, side * side).Select(i => (i / side, i % side)).First(t => tiles[t.Item1, t.Item2].Contains("Residence:"));

        // A tap on the map picture (640 px square) names the tile under the pointer.
        float tile = 640f / side;
        // The pointer is placed at the centre of that tile, with the column y as the first
        // coordinate and the row x as the second; for a 15-tile side each tile is about 42.67 px,
        // so tile (2, 3) is hit at 149.33, 106.67.
        Type(FormattableString.Invariant($"mouse {(y + 0.5f) * tile} {(x + 0.5f) * tile}"), "press townDisplay OnTownTileButtonPress");
        Assert.Equal(tiles[x, y], Text("townTileDisplay"));

        // The upper-case query must still find the "Residence:" tile, so the search is expected to
        // ignore case.
        Type("type searchInputField RESIDENCE", "press townDisplay TownSearchFunction");
        // The search scrolls to the first match's centre as (index + 0.5) / (side - 1) per axis;
        // for side 15 and tile (2, 3) that is (0.25, about 0.179).
        Assert.Equal(new Vector2((y + 0.5f) / (side - 1), (x + 0.5f) / (side - 1)), Scroll());
        Texture2D overlay = Picture("townSearchOverlay");
        Assert.Equal(side * 32, overlay.width);
        // GetPixels32 is row-major, so this index is the first pixel of the 32-pixel block for
        // tile (x, y), which must be tinted.
        Assert.NotEqual(Clear, overlay.GetPixels32()[(x * 32) * overlay.width + y * 32]);

        Type("pinch 120");
        // A pinch of 120 doubles the map's x and y scale and leaves z at 1.
        Assert.Equal(new Vector3(2, 2, 1), scene.Find("mapContent").transform.localScale);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ShareSendsTheTownMapAndTheBountyPoster()
    {
        OpenTownDisplay();
        GenerateCustomTown("Village", "Random", "Hobbiton");
        // The map is captured square, as the town camera projects it, on a screen of any shape.
        scene.Find("townCamera").GetComponent<Camera>().pixelHeight = 768;
        Type("press actionbar OnMapShareButtonPress");
        // The shared text is "Map of " followed by the town title.
        Assert.Equal("Map of The Village Hobbiton", NPBinding.Sharing.lastShared.Text);
        Assert.Equal((1024, 1024), (NPBinding.Sharing.lastShared.Image.width, NPBinding.Sharing.lastShared.Image.height));
        // The capture camera is hidden again once the picture is taken.
        Assert.False(Shown("townCamera"));
        Assert.Contains("Share Result = CLOSED", log);

        // Clearing the log makes the result checks below prove that the bounty share reported on
        // its own.
        log.Clear();
        // Going back, then waiting three seconds for the move, reaches the desk menu before the
        // Bounty Board is tapped.
        Type("press actionbar NPCUIBackButtonPressed", "wait 3", "tap Bounty Board", "press displayUIController OnGenerateRandomButtonPress",
             "press actionbar OnBountyShareButtonPress");
        Assert.Equal("Bounty for " + Text("bountyNameText"), NPBinding.Sharing.lastShared.Text);
        // The bounty poster is captured at 600 by 800 pixels, unlike the square map.
        Assert.Equal((600, 800), (NPBinding.Sharing.lastShared.Image.width, NPBinding.Sharing.lastShared.Image.height));
        Assert.False(Shown("bountyCamera"));
        Assert.Contains("Finished sharing", log);
        Assert.Contains("Share Result = CLOSED", log);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SavedTownsAreListedAndLoadBack()
    {
        OpenTownDisplay();
        GenerateCustomTown("Town", "Elf", "Rivendell");
        string info = Text("townInformationText");
        int side = Managers.Town.GetTownTiles().GetLength(0);
        Type("press actionbar SaveButtonPressed", "press actionbar SaveConfirmationButtonPressed");
        GenerateCustomTown("Village", "Halfling", "Bywater");
        Type("press actionbar SaveButtonPressed", "press actionbar SaveConfirmationButtonPressed");
        // The first list of saved names holds the titles in the order they were saved.
        Assert.Equal(new[] { "The Town Rivendell", "The Village Bywater" }, Managers.Town.GetAllSavedTownNames()[0]);

        Type("press actionbar LoadButtonPressed");
        Transform list = scene.Find("loadScreenScrollContainer").transform;
        // The load screen lists one child per saved town, in the same order, each labelled by its
        // Text.
        Assert.Equal(new[] { "The Town Rivendell", "The Village Bywater" },
                     Enumerable.Range(0, list.childCount).Select(i => list.GetChild(i).GetComponentInChildren<Text>().text));

        // The saved town is bigger than the village shown.
        Type("click 0", "press actionbar LoadButtonConfirmPressed");
        // Entry 0 loads the first save, not the village generated last.
        Assert.Equal("The Town Rivendell", Text("townTitleDisplay"));
        Assert.Equal(info, Text("townInformationText"));
        // The map picture is rebuilt at the saved town's size, not just the texts replaced.
        Assert.Equal(side * 32, Picture("townButton").width);
        Assert.False(Shown("saveAndLoadBackground"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void CustomTownNeedsANameAndIsTitledBySizeAndName()
    {
        OpenTownDisplay();
        // This first run draws a random name, so the title check below has something to compare
        // against.
        GenerateCustomTown("Village", "Dwarf", "");
        Type("press displayUIController OnCustomButtonPressed", "toggle randomTownNameToggle off", "type townNameInputField ",
             "press displayUIController OnGenerateCustomTownButtonPress", "wait 1");
        // With the random toggle off and no name typed, generation is refused and the panel stays
        // open.
        Assert.True(Shown("customTownDisplay"));
        // The title still belongs to the village drawn before, not to a nameless one.
        Assert.Matches(@"^The Village \S+$", Text("townTitleDisplay"));
        string title = Text("townTitleDisplay");

        // While the custom panel is open, the random button leaves the town as it was.
        Type("press displayUIController OnGenerateRandomButtonPress", "wait 1");
        Assert.Equal(title, Text("townTitleDisplay"));

        // Each race label of the panel gives the race word that the helpers compare.
        foreach ((string label, string race) in new[] { ("Elf", "An Elven"), ("Human", "A Human"), ("Dwarf", "A Dwarvish"), ("Halfling", "A Halfling"), ("Gnome", "A Gnomish"), ("Orc", "An Orcish") })
        {
            GenerateCustomTown("Village", label, "Ironhold");
            Assert.Equal("The Village Ironhold", Text("townTitleDisplay"));
            Assert.Matches("^" + race + @" \w+ Village with ", Text("townInformationText"));
            Assert.DoesNotContain("ERROR", Text("townInformationText"));
            // A population line ending in "Total: 0" would mean the race's people were not
            // counted.
            Assert.DoesNotMatch(@"Total: 0$", Text("townInformationText"));
        }
        // Every town in the loop is a village, and the last one must be 15 to 27 tiles a side.
        Assert.InRange(Managers.Town.GetTownTiles().GetLength(0), 15, 27);

        // A truly neutral government (this seed's roll) has its deity too.
        UnityEngine.Random.InitState(72);
        GenerateCustomTown("Town", "Human", "");
        // The lookahead requires "neutral" not to be followed by "good" or "evil".
        Assert.Matches("</color> A neutral (?!good|evil)", Text("townInformationText"));
        Assert.DoesNotContain("ERROR", Text("townInformationText"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EachTownCountsOnlyItsOwnPeople()
    {
        OpenTownDisplay();
        GenerateCustomTown("Village", "Elf", "Lothlorien");
        // Keeps the information text from "Population:" to its end.
        string population = Text("townInformationText").Substring(Text("townInformationText").IndexOf("Population:"));

        GenerateCustomTown("Town", "Dwarf", "Erebor");
        // Reseeding with 7, as OpenTownDisplay does, draws the same village again, so its counts
        // must not take in Erebor's people.
        UnityEngine.Random.InitState(7);
        GenerateCustomTown("Village", "Elf", "Lothlorien");
        Assert.Equal(population, Text("townInformationText").Substring(Text("townInformationText").IndexOf("Population:")));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ACityWallHasAGateAtEachEndOfEveryMainRoad()
    {
        OpenTownDisplay();
        // Twelve seeds give cities both with and without walls.
        for (int seed = 0; seed < 12; seed++)
        {
            UnityEngine.Random.InitState(seed);
            GenerateCustomTown("City", "Human", "");
            // A tile counts as a gate if it is exactly "Gate" or carries a gate's guards.
            int gates = Managers.Town.GetTownTiles().Cast<string>().Count(tile => tile == "Gate" || tile.Contains("Gate Guards"));
            // Two or three main roads cross the wall twice each; with no wall there is no gate, and
            // no tile takes a gate's guards.
            Assert.Contains(gates, Text("townInformationText").Contains(" no wall ") ? new[] { 0 } : new[] { 4, 6 });
        }
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SavedTownIsLoadedAfterARestart()
    {
        OpenTownDisplay();
        GenerateCustomTown("Village", "Orc", "Grommash");
        string info = Text("townInformationText");
        // Quitting after the save should write the saved towns to disk.
        Type("press actionbar SaveButtonPressed", "press actionbar SaveConfirmationButtonPressed", "quit");
        Assert.True(File.Exists(Path.Combine(dataFolder, "game.dat")));

        Start();
        // Six seconds lets the start finish, and three more the move from the NPC display back to
        // the desk menu, before the Town scroll is opened again.
        Type("wait 6", "press actionbar NPCUIBackButtonPressed", "wait 3", "tap Town", "press actionbar LoadButtonPressed", "click 0",
             "press actionbar LoadButtonConfirmPressed");
        Assert.Equal("The Village Grommash", Text("townTitleDisplay"));
        // The reloaded town's information must match what was shown before the restart.
        Assert.Equal(info, Text("townInformationText"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SearchWithoutAMatchLeavesAClearOverlay()
    {
        OpenTownDisplay();
        GenerateCustomTown("Village", "Gnome", "Tinker");
        // "e" matches most places, open plots among them.
        Type("type searchInputField e", "press townDisplay TownSearchFunction");
        Assert.Contains(Picture("townSearchOverlay").GetPixels32(), pixel => !pixel.Equals(Clear));
        // The scroll position after the matching search is kept to show that a failed search does
        // not move the map.
        Vector2 scrolled = Scroll();

        Type("type searchInputField no such place", "press townDisplay TownSearchFunction");
        // With no match every overlay pixel is cleared, including the earlier search's marks.
        Assert.True(Picture("townSearchOverlay").GetPixels32().All(pixel => pixel.Equals(Clear)));
        Assert.Equal(scrolled, Scroll());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void PinchZoomStaysWithinItsBounds()
    {
        OpenTownDisplay();
        Type("pinch 1200");
        // A large pinch stops at the upper bound of 2.5.
        Assert.Equal(new Vector3(2.5f, 2.5f, 1), scene.Find("mapContent").transform.localScale);
        // Fingers 200 px apart come 190 px together: a step of about -1.6 a frame.
        Type("pinch -190", "pinch -190");
        // Two steps of about -1.6 from 2.5 would go below zero, so the scale stops at the lower
        // bound of 0.2.
        Assert.Equal(new Vector3(0.2f, 0.2f, 1), scene.Find("mapContent").transform.localScale);
        Assert.Empty(Engine.exceptions);
    }
}
