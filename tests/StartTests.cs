/*
 * Starts the scene through SceneTest and checks the start sequence: manager startup and its log
 * lines, reading game.dat back onto the crates, and the choice between showing the intro and
 * restoring the last session. It also covers the new-world form's validation and opening a world,
 * which moves the camera and the crate to the desk. Restarts use quit followed by Start in the
 * same data folder, so the second run sees what the first one saved. Commands such as wait let
 * animations play before animator state names and camera positions are compared.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 1 to 4 of shared/JOBS.md, run as a user runs them: the start's scene, driven through its
/// command line, each test in a data folder of its own.
/// </summary>
public class StartTests : SceneTest
{
    [Fact]
    public void StartRunsTheManagersAndShowsSavedWorldsOnTheCrates()
    {
        Start();

        // Only lines ending in " manager starting..." count. The first nine names are checked in
        // order, and ten are expected in all, matching Progress: 10/10.
        string[] starting = log.Where(line => line.EndsWith(" manager starting...")).ToArray();
        Assert.Equal(new[] { "Player", "Town", "Data", "NPC", "Merchant", "Quest", "Bounty Board", "Environment", "Establishment" },
                     starting.Take(9).Select(line => line.Replace(" manager starting...", string.Empty)));
        Assert.Equal(10, starting.Length);
        Assert.Contains("Progress: 10/10", log);
        Assert.Contains("All managers started up", log);
        // A first run in an empty data folder finds no saved game.
        Assert.Contains("No saved game", log);

        CreateWorld("crate02", "Faerun", "forgottenRealmsSettingToggle", "forgottenRealmsPantheonToggle");
        Type("quit");
        // Clearing the log makes the second run's messages checked on their own.
        log.Clear();
        Start();

        Assert.Contains("Saved game loaded", log);
        Assert.Equal("Faerun", Crate("crate02"));
        // Only crate02 was filled; crate01 shows empty text.
        Assert.Equal(string.Empty, Crate("crate01"));
        Assert.Empty(Engine.exceptions);

        // A game.dat cut short, as by a crash while saving, is no saved game: every manager starts,
        // and the file is closed, so a new world saves over it.
        Type("quit");
        string path = Path.Combine(dataFolder, "game.dat");
        // Truncates game.dat to its first 100 bytes.
        File.WriteAllBytes(path, File.ReadAllBytes(path).Take(100).ToArray());
        log.Clear();
        Start();
        Assert.Contains("Saved game could not be read", log);
        Assert.Equal(10, log.Count(line => line.EndsWith(" manager starting...")));
        Assert.Contains("All managers started up", log);
        // A world created after the failed read must be written over the cut file, and crate03
        // then shows its name.
        CreateWorld("crate03", "Oerth", "greyhawkSettingToggle", "greyhawkPantheonToggle");
        Assert.Equal("Oerth", Crate("crate03"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void IntroShowsTheTutorialOrRestoresTheLastSession()
    {
        Start();
        // With no world opened before, the camera ends at the shelf after the intro, with the
        // tutorial shown.
        Type("wait 6");
        Assert.Equal("At Shelf", State("mainCamera"));
        Assert.True(Shown("tutorialDisplay"));
        Type("quit");

        Start();
        // One second in, the intro is still playing; a tap skips it straight to the shelf.
        Type("wait 1");
        Assert.Equal("Intro", State("mainCamera"));
        Type("tap mainCamera");
        Assert.Equal("At Shelf", State("mainCamera"));
        Assert.Equal(new Vector3(-0.7f, 8.5f, 12.8f), scene.Find("mainCamera").transform.localPosition);
        Assert.True(Shown("tutorialDisplay"));

        CreateWorld("crate06", "Oerth", "greyhawkSettingToggle", "greyhawkPantheonToggle");
        // Opening crate06 (world index 5) and quitting makes that world the session to restore.
        Type("tap crate06", "press worldPopups SelectWorldButtonPress", "wait 7", "quit");
        Start();
        Type("wait 6");

        // With a last session, the restart hides the tutorial and ends at the desk main menu of
        // world 5.
        Assert.False(Shown("tutorialDisplay"));
        Assert.Equal(5, Managers.Player.GetActiveWorld());
        Assert.Equal("At Desk Main Menu", State("mainCamera"));
        Assert.Equal(new Vector3(-1.08f, 8.65f, 7.52f), scene.Find("mainCamera").transform.localPosition);
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void CreateWorldSavesOnlyACompleteForm()
    {
        Start();
        Type("tap mainCamera", "tap crate03");
        Assert.True(Shown("newWorldPopup"));

        // Completing the empty form writes no game.dat, unticks completeToggle and raises the red
        // channel of the name placeholder and the custom setting label above 0.5.
        Type("toggle completeToggle on", "press completeToggle CreateNewWorldComplete", "wait 0.5");
        Assert.False(File.Exists(Path.Combine(dataFolder, "game.dat")));
        Assert.False(scene.Find("completeToggle").GetComponent<Toggle>().isOn);
        Assert.True(scene.Find("worldNamePlaceholder").GetComponent<Text>().color.r > 0.5f);
        Assert.True(scene.Find("customSettingToggleLabel").GetComponent<Text>().color.r > 0.5f);
        Assert.Equal(string.Empty, Crate("crate03"));

        // The toggle name ebberronSettingToggle is used as it stands; the stored setting reads
        // Eberron.
        Type("type worldNameInputField Khorvaire", "toggle ebberronSettingToggle on", "toggle egyptianPantheonToggle on",
             "toggle completeToggle on", "press completeToggle CreateNewWorldComplete");
        Assert.True(File.Exists(Path.Combine(dataFolder, "game.dat")));
        Assert.Equal("Khorvaire", Crate("crate03"));
        Assert.False(Shown("newWorldPopup"));
        // Crate03 holds world index 2.
        Assert.Equal("Eberron", Managers.Player.GetSetting(2));
        Assert.Equal("Egyptian", Managers.Player.GetPantheon(2));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void OpenWorldMovesToTheDesk()
    {
        Start();
        Type("tap mainCamera");
        CreateWorld("crate04", "Krynn", "dragonlanceSettingToggle", "dragonlancePantheonToggle");
        Type("tap crate04");
        // Tapping a filled crate shows its name in worldNameDisplay before the world is opened.
        Assert.Equal("World of Krynn", scene.Find("worldNameDisplay").GetComponent<Text>().text);

        Type("press worldPopups SelectWorldButtonPress");
        Animator camera = scene.Find("mainCamera").GetComponent<Animator>();
        // Opening sets the camera's At Desk and Main Menu flags, clears At Shelf and puts the
        // crate On Desk.
        Assert.True(camera.GetBool("At Desk") && camera.GetBool("Main Menu") && !camera.GetBool("At Shelf"));
        Assert.True(scene.Find("crate04").GetComponent<Animator>().GetBool("On Desk"));
        Assert.Equal("Move to Desk", State("mainCamera"));
        Assert.Equal("Moving to Desk", State("crate04"));
        // This world's setting renames the race labels.
        Assert.Equal("Light-Foot Kender", Label("forestHalflingLabel"));
        Assert.Equal("Stout Kender", Label("stoutHalflingLabel"));
        Assert.Equal("Gully Dwarf", Label("hillDwarfLabel"));

        // Two seconds in, the main menu still waits in its crate; five more seconds bring the
        // camera, the crate and the menu to the desk.
        Type("wait 2");
        Assert.Equal("Wait in Crate", State("mainMenu"));
        Type("wait 5");
        Assert.Equal("At Desk Main Menu", State("mainCamera"));
        Assert.Equal(new Vector3(-1.08f, 8.65f, 7.52f), scene.Find("mainCamera").transform.localPosition);
        Assert.Equal("At Desk", State("crate04"));
        Assert.Equal("Wait on Table", State("mainMenu"));
        Assert.True(Shown("portraitActionbar") && Shown("specialDealButton"));

        // Another world's setting puts the race labels back.
        Type("press actionbar BackButton", "wait 4");
        CreateWorld("crate05", "Toril", "forgottenRealmsSettingToggle", "forgottenRealmsPantheonToggle");
        Type("tap crate05", "press worldPopups SelectWorldButtonPress");
        // A different setting, in the same scene, restores the default labels.
        Assert.Equal("Light-Foot Halfling", Label("forestHalflingLabel"));
        Assert.Equal("Stout Halfling", Label("stoutHalflingLabel"));
        Assert.Equal("Hill Dwarf", Label("hillDwarfLabel"));
        Assert.Empty(Engine.exceptions);
    }
}
