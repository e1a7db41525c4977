/*
 * Drives the game's scene through SceneTest's command line to check that generated results can be
 * saved under a name, listed, loaded back and deleted. It also checks that saved entries and the
 * paused session survive a resume and a restart. Each test calls Start, usually followed by
 * OpenWorld, then issues UI commands with Type and reads results back from the scene and from the
 * Managers.Player saved-entry arrays. In those arrays, element 0 is the first entry, cell [0, 0]
 * holds its name and cell [1, 0] holds the stored text. The private helpers Save, LoadList, Boxes
 * and Poster wrap the repeated command sequences and reads. Every test ends by asserting that
 * Engine recorded no exceptions.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 16 to 19 of shared/JOBS.md, run as a user runs them: saving the shown result, loading it
/// back, deleting it, and the session kept over a pause and a restart.
/// </summary>
public class KeepingTests : SceneTest
{
    [Fact]
    public void SaveKeepsTheShownResultOfEachGeneratorInTheActiveWorld()
    {
        Start();
        OpenWorld();
        // Each pair links the tile tapped to open a generator with the Managers.Player getter that
        // should hold what Save stores for it.
        var generators = new (string scroll, Func<string[][,]> saved)[]
        {
            ("NPC", Managers.Player.GetAllSavedNPCs), ("Merchant", Managers.Player.GetAllSavedMerchants),
            ("Side Quest", Managers.Player.GetAllSavedQuests), ("Establishment", Managers.Player.GetAllSavedEstablishments),
        };
        // Each pass is the first save for its generator, so its new entry is expected at index 0
        // of that generator's own array.
        foreach (var (scroll, saved) in generators)
        {
            Type("tap " + scroll, "press displayUIController OnGenerateRandomButtonPress");
            Save(scroll + " one");
            // A save with a name closes the save/load panel.
            Assert.False(Shown("saveAndLoadBackground"));
            Assert.Equal(scroll + " one", saved()[0][0, 0]);
            // Cell [1, 0] must equal the text displayed at save time, read live from textDisplay,
            // and must not be empty.
            Assert.Equal(Text("textDisplay"), saved()[0][1, 0]);
            Assert.NotEmpty(saved()[0][1, 0]);
            // Back returns to the desk menu so the next tile can be tapped.
            Type("press actionbar NPCUIBackButtonPressed");
        }

        Type("tap Bounty Board", "press displayUIController OnGenerateRandomButtonPress");
        Save("Wanted");
        // A bounty is stored as one comma-joined record: the five poster texts, then the bounty's
        // reference type and picture reference, seven values in all.
        string[] fields = Poster().Concat(new[] { Managers.BountyBoard.GetBountyRefType(), Managers.BountyBoard.GetBountyPicRef().ToString() }).ToArray();
        Assert.Equal(string.Join(",", fields), Managers.Player.GetAllSavedBounties()[0][1, 0]);
        Assert.Equal("Wanted", Managers.Player.GetAllSavedBounties()[0][0, 0]);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void AnEmptySaveNameSavesNothing()
    {
        Start();
        OpenWorld();
        Type("tap NPC", "press displayUIController OnGenerateRandomButtonPress");
        // With an empty name, the confirm press must neither store an entry nor close the save
        // screen.
        Save(string.Empty);

        // No slot is filled: the first element of the NPC array stays null.
        Assert.Null(Managers.Player.GetAllSavedNPCs()[0]);
        Assert.True(Shown("saveScreen"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void LoadListsTheSavedEntriesAndShowsTheSelectedOne()
    {
        Start();
        OpenWorld();
        Type("tap NPC");
        // Generates and saves two NPCs and keeps the text shown at each save, so shown[0] belongs
        // to Bob and shown[1] to Alice; ToArray runs the lambda right away.
        string[] shown = Enumerable.Range(0, 2).Select(i =>
        {
            Type("press displayUIController OnGenerateRandomButtonPress");
            Save(i == 0 ? "Bob" : "Alice");
            return Text("textDisplay");
        }).ToArray();
        // A third generation changes the display, so a later match with shown[1] can only come
        // from loading.
        Type("press displayUIController OnGenerateRandomButtonPress");

        // Entries are listed in save order, and the open list hides the generate button.
        Assert.Equal(new[] { "Bob", "Alice" }, LoadList());
        Assert.False(Shown("generateButton"));
        // Only one button is marked at a time: after click 0 the first box is white, and after
        // click 1 the white moves to the second.
        Type("click 0");
        Assert.Equal(new[] { "whiteBox", "blackBox" }, Boxes());
        Type("click 1");
        Assert.Equal(new[] { "blackBox", "whiteBox" }, Boxes());
        Type("press actionbar LoadButtonConfirmPressed");

        // Confirming loads the selected entry (Alice's), empties the list, closes the panel and
        // brings back the generate and portrait load buttons.
        Assert.Equal(shown[1], Text("textDisplay"));
        Assert.Empty(Boxes());
        Assert.False(Shown("saveAndLoadBackground"));
        Assert.True(Shown("generateButton") && Shown("portraitLoadButton"));
        // Reopening the list and closing it with the close button must also clear the list
        // buttons.
        LoadList();
        Type("press actionbar CloseSaveOrLoadScreenButtonPressed");
        Assert.Empty(Boxes());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void DeleteRemovesTheSelectedEntryAndClearsItFromTheDisplay()
    {
        Start();
        OpenWorld();
        Type("tap Side Quest", "press displayUIController OnGenerateRandomButtonPress");
        Save("First");
        Type("press displayUIController OnGenerateRandomButtonPress");
        Save("Second");
        string second = Text("textDisplay");

        LoadList();
        // Deleting First leaves the display alone, because it shows Second's text.
        Type("click 0", "press actionbar DeleteConfirmButtonPressed");
        Assert.Equal(second, Text("textDisplay"));
        Assert.Equal(new[] { "Second" }, LoadList());
        // The remaining entry moves up to index 0 of the saved-quest array.
        Assert.Equal(second, Managers.Player.GetAllSavedQuests()[0][1, 0]);

        // Deleting the entry that is currently displayed empties textDisplay.
        Type("click 0", "press actionbar DeleteConfirmButtonPressed");
        Assert.Equal(string.Empty, Text("textDisplay"));
        Assert.Empty(LoadList());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void ABountyComesBackWithItsSevenFields()
    {
        Start();
        OpenWorld();
        // Three crimes are written with commas, as the generator writes them.
        Type("tap Bounty Board", "press displayUIController OnGenerateRandomButtonPress",
             "type bountyWantedForText Wanted for Arson, Theft, and Fraud");
        // The poster and picture name are captured before saving. Generating again and leaving the
        // board then changes them, so only loading can bring them back.
        string[] poster = Poster();
        string picture = scene.Find("bountyPicHolder").GetComponent<Image>().sprite.name;
        Save("Wanted");
        Type("press displayUIController OnGenerateRandomButtonPress", "press actionbar NPCUIBackButtonPressed", "tap Bounty Board");
        // The bounty UI is not shown at this point; loading the entry must show it again.
        Assert.False(Shown("bountyBoardUI"));

        LoadList();
        Type("click 0", "press actionbar LoadButtonConfirmPressed");

        // The commas inside the wanted-for text must not shift the saved fields: every poster text
        // and the picture come back unchanged.
        Assert.Equal(poster, Poster());
        Assert.Equal(picture, scene.Find("bountyPicHolder").GetComponent<Image>().sprite.name);
        Assert.True(Shown("bountyBoardUI"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SavedEntriesAndDeletionsSurviveARestart()
    {
        Start();
        OpenWorld();
        Type("tap Merchant", "press displayUIController OnGenerateRandomButtonPress");
        Save("Smith");
        Type("press displayUIController OnGenerateRandomButtonPress");
        Save("Baker");
        string baker = Text("textDisplay");
        LoadList();
        // Deletes Smith, the first entry, and then quits; the restart checks that both the
        // deletion and Baker were kept.
        Type("click 0", "press actionbar DeleteConfirmButtonPressed", "quit");

        // A fresh scene over the same data folder reads what the first run left.
        Start();
        Assert.Contains("Saved game loaded", log);
        // The world is opened by hand again; tapping mainCamera skips the intro.
        Type("tap mainCamera", "tap crate01", "press worldPopups SelectWorldButtonPress", "wait 7", "tap Merchant");
        Assert.Equal(new[] { "Baker" }, LoadList());
        Type("click 0", "press actionbar LoadButtonConfirmPressed");
        Assert.Equal(baker, Text("textDisplay"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void PauseResumeAndRestartBringBackTheSession()
    {
        Start();
        Type("tap mainCamera");
        // Crate01 becomes world 0 and crate02 world 1; world 1 is the one opened.
        CreateWorld("crate01", "Faerun", "forgottenRealmsSettingToggle", "forgottenRealmsPantheonToggle");
        CreateWorld("crate02", "Oerth", "greyhawkSettingToggle", "greyhawkPantheonToggle");
        Type("tap crate02", "press worldPopups SelectWorldButtonPress", "wait 7",
             "tap Bounty Board", "press displayUIController OnGenerateRandomButtonPress", "press actionbar NPCUIBackButtonPressed",
             "tap NPC", "press displayUIController OnGenerateRandomButtonPress");
        string npc = Text("textDisplay");
        string[] poster = Poster();
        Sprite picture = scene.Find("bountyPicHolder").GetComponent<Image>().sprite;
        // The state captured for the pause and restart checks is the NPC text, the poster, the
        // picture sprite and the camera position.
        Vector3 scrollView = scene.Find("mainCamera").transform.localPosition;

        // Pausing writes tempGame.dat into the data folder.
        Type("pause");
        Assert.True(File.Exists(Path.Combine(dataFolder, "tempGame.dat")));
        // Elsewhere while paused: the shelf, another world, other texts.
        Type("key escape", "key escape", "wait 4", "tap crate01", "type textDisplay elsewhere", "type bountyNameText elsewhere");
        // While paused, the escapes and the crate01 tap make world 0 active and the texts are
        // overwritten, so the checks after resume pass only if the paused session is restored.
        Assert.Equal(0, Managers.Player.GetActiveWorld());
        Type("resume", "wait 1");

        Assert.Equal(scrollView, scene.Find("mainCamera").transform.localPosition);
        Assert.Equal(1, Managers.Player.GetActiveWorld());
        Assert.Equal(npc, Text("textDisplay"));
        Assert.Equal(poster, Poster());
        // Assert.Same requires the very same Sprite object, not just one with an equal name.
        Assert.Same(picture, scene.Find("bountyPicHolder").GetComponent<Image>().sprite);

        Type("quit");
        // After a quit and a cold start, the session comes back, camera position included, with no
        // taps.
        Start();
        Type("wait 7");
        Assert.Equal(scrollView, scene.Find("mainCamera").transform.localPosition);
        Assert.Equal(npc, Text("textDisplay"));
        Assert.Equal(poster, Poster());
        Assert.Empty(Engine.exceptions);

        // A tempGame.dat cut short restores nothing and is closed, so the next pause saves over it.
        Type("quit");
        string path = Path.Combine(dataFolder, "tempGame.dat");
        // Keeps only the first 100 bytes of the pause file.
        File.WriteAllBytes(path, File.ReadAllBytes(path).Take(100).ToArray());
        Start();
        Type("wait 7", "pause");
        Assert.Contains("Saved game could not be read", log);
        // The next pause rewrites the file, so its length grows past the 100 bytes left.
        Assert.True(new FileInfo(path).Length > 100);
        Assert.Empty(Engine.exceptions);
    }

    private void Save(string name)
    {
        // Opens the save panel, types the name into saveInputField and confirms, in that order.
        Type("press actionbar SaveButtonPressed", "type saveInputField " + name, "press actionbar SaveConfirmationButtonPressed");
    }

    /// <summary>Presses Load; the names on the list's buttons.</summary>
    private string[] LoadList()
    {
        Type("press actionbar LoadButtonPressed");
        // Button labels are read in the container's child order, which the tests compare against
        // save order.
        return scene.Find("loadScreenScrollContainer").GetComponentsInChildren<Button>().Select(b => b.GetComponentInChildren<Text>().text).ToArray();
    }

    /// <summary>The picture of each load-list button: whiteBox is the selected one.</summary>
    private string[] Boxes()
    {
        // Passing true includes inactive images, so hidden buttons still count; an empty result
        // means the list buttons are gone.
        return scene.Find("loadScreenScrollContainer").GetComponentsInChildren<Image>(true).Select(i => i.sprite.name).ToArray();
    }

    private string[] Poster()
    {
        // Reads bountyConditionText, bountyNameText, bountyWantedForText, bountyDescriptionText
        // and bountyTurnInText, in that order.
        return new[] { "Condition", "Name", "WantedFor", "Description", "TurnIn" }.Select(f => Text("bounty" + f + "Text")).ToArray();
    }
}
