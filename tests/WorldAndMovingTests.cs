/*
 * Exercises the world crates and navigation of the running start scene through SceneTest's
 * scripted commands: editing and deleting a world, going back with the back buttons and the escape
 * key, and the sounds each action plays. The world tests create two worlds with CreateWorld, act
 * on one and check that the other is untouched, then quit and Start again so the checks read what
 * was saved to disk. Places are read from the named state of the camera and crates and from
 * Managers.Player.GetLocation. The On and Played helpers read a toggle's state and a source's
 * record of played sounds. Every test ends by asserting that Engine.exceptions stayed empty.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Jobs 5, 6, 20 and 22 of shared/JOBS.md, run as a user runs them: modifying and deleting a
/// world, going back from each place, and the sounds that the actions play.
/// </summary>
public class WorldAndMovingTests : SceneTest
{
    [Fact]
    public void ModifyWorldFillsTheFormFromTheWorldAndSavesTheChange()
    {
        Start();
        Type("tap mainCamera");
        CreateWorld("crate01", "Faerun", "forgottenRealmsSettingToggle", "forgottenRealmsPantheonToggle");
        CreateWorld("crate02", "Krynn", "dragonlanceSettingToggle", "dragonlancePantheonToggle");
        Type("tap crate02", "press worldPopups ModifyWorldDisplay");

        Assert.True(Shown("newWorldPopup"));
        Assert.False(Shown("selectedWorldPopup"));
        // The modify form is filled from the chosen world: its name and its setting and pantheon
        // toggles.
        Assert.Equal("Krynn", scene.Find("worldNameInputField").GetComponent<InputField>().text);
        Assert.True(On("dragonlanceSettingToggle") && On("dragonlancePantheonToggle"));
        Assert.False(On("forgottenRealmsSettingToggle") || On("forgottenRealmsPantheonToggle"));

        Type("type worldNameInputField Ansalon", "toggle greyhawkSettingToggle on", "toggle olympianPantheonToggle on",
             "toggle completeToggle on", "press completeToggle CreateNewWorldComplete", "quit");
        // Restarting after the quit proves the change was saved rather than only shown.
        Start();
        Assert.Equal("Ansalon", Crate("crate02"));
        // Index 1 is the world of crate02, the one modified.
        Assert.Equal("Greyhawk", Managers.Player.GetSetting(1));
        Assert.Equal("Olympian", Managers.Player.GetPantheon(1));
        Assert.Equal("Faerun", Crate("crate01"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void DeleteWorldAsksThenNoKeepsItAndYesClearsItsCrate()
    {
        Start();
        Type("tap mainCamera");
        CreateWorld("crate01", "Faerun", "forgottenRealmsSettingToggle", "forgottenRealmsPantheonToggle");
        CreateWorld("crate02", "Krynn", "dragonlanceSettingToggle", "dragonlancePantheonToggle");
        Type("tap crate01", "press worldPopups DeleteWorldDisplay");
        // The prompt names the world with a line break before its title.
        Assert.Equal("Are you sure you want to delete\nThe World of Faerun", Text("deleteWorldNameDisplay"));
        Assert.False(Shown("selectedWorldPopup"));

        Type("press worldPopups NoDeleteWorld");
        // Answering no returns to the selected-world popup and keeps the world.
        Assert.True(Shown("selectedWorldPopup"));
        Assert.False(Shown("deleteWorldPopup"));
        Assert.Equal("Faerun", Crate("crate01"));

        Type("press worldPopups DeleteWorldDisplay", "press worldPopups YesDeleteWorld");
        Assert.False(Shown("deleteWorldPopup"));
        Assert.Equal(string.Empty, Crate("crate01"));
        Type("quit");
        Start();
        Assert.Equal(string.Empty, Crate("crate01"));
        Assert.Equal("Krynn", Crate("crate02"));
        // Deleting marks world 0 inactive, so its empty crate opens the new-world form again.
        Assert.False(Managers.Player.GetWorldIsActive(0));
        Type("tap mainCamera", "tap crate01");
        Assert.True(Shown("newWorldPopup"));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void BackButtonsReturnFromTheDisplayToTheDeskAndTheShelf()
    {
        Start();
        // The tutorial has to be closed before the world can be opened.
        Type("tap mainCamera", "press tutorialCloseButton CloseUI");
        Assert.False(Shown("tutorialDisplay"));
        OpenWorld();

        Type("tap NPC", "press actionbar NPCUIBackButtonPressed");
        Assert.Equal("At Desk Main Menu", State("mainCamera"));
        Assert.False(Shown("displayUI"));
        Assert.True(Shown("NPC") && Shown("mainMenuBackButton"));
        Assert.Equal("Desk Main Menu", Managers.Player.GetLocation());

        // Going back from the desk moves the crate first and the camera after: the crate is at the
        // desk at half a second, on the shelf by one and a half, and the camera reaches the shelf
        // by three and a half.
        Type("press actionbar BackButton", "wait 0.5");
        Assert.Equal("At Desk", State("crate01"));
        Assert.False(Shown("portraitActionbar"));
        Type("wait 1");
        Assert.Equal("On Shelf", State("crate01"));
        Type("wait 2");
        Assert.Equal("At Shelf", State("mainCamera"));
        Assert.Equal("Shelf", Managers.Player.GetLocation());
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void EscapeGoesBackFromEachPlaceAndAtTheShelfAsksToQuit()
    {
        Start();
        OpenWorld();
        Type("tap NPC", "key escape");
        Assert.Equal("At Desk Main Menu", State("mainCamera"));
        Assert.False(Shown("displayUI"));

        Type("tap Town", "key escape");
        Assert.Equal("At Desk Main Menu", State("mainCamera"));
        Assert.False(Shown("displayUI") || Shown("mapDisplay"));

        // At the desk menu, escape walks back to the shelf, which takes up to four seconds.
        Type("key escape", "wait 4");
        Assert.Equal("At Shelf", State("mainCamera"));
        Assert.Equal("On Shelf", State("crate01"));
        Assert.False(Shown("quitConfirmationPopup"));

        Type("key escape");
        Assert.True(Shown("quitConfirmationPopup"));
        Type("press NPC QuitConfirmationPopupNo");
        Assert.False(Shown("quitConfirmationPopup"));
        // Answering no must not write the quit-time save file.
        Assert.False(File.Exists(Path.Combine(dataFolder, "tempGame.dat")));

        Type("key escape", "press NPC QuitConfirmationPopupYes");
        Assert.True(Engine.hasQuit);
        Assert.Contains("Save Data", log);
        // Answering yes logs the save, writes tempGame.dat and quits the engine.
        Assert.True(File.Exists(Path.Combine(dataFolder, "tempGame.dat")));
        Assert.Empty(Engine.exceptions);
    }

    [Fact]
    public void SoundsPlayOnTheirSources()
    {
        Start();
        Type("tap mainCamera", "tap crate01");
        // Tapping an empty crate plays a page flip on the new-world form's own source.
        Assert.Equal(new[] { "paperFlip" }, Played("newWorldBackground"));
        CreateWorld("crate01", "Faerun", "forgottenRealmsSettingToggle", "forgottenRealmsPantheonToggle");
        CreateWorld("crate06", "Oerth", "greyhawkSettingToggle", "greyhawkPantheonToggle");
        // Each world's own crate: world 0 is crate01, world 5 is crate06.
        Assert.Equal(new[] { "paperFlip", "writing" }, Played("crate01"));
        Assert.Equal(new[] { "paperFlip", "writing" }, Played("crate06"));
        // Crates of worlds that were never created stay silent.
        Assert.Empty(Played("crate02").Concat(Played("crate05")));

        Type("tap crate01", "press worldPopups DeleteWorldDisplay", "press worldPopups NoDeleteWorld");
        Assert.Equal(new[] { "paperFlip" }, Played("selectWorldBackground"));
        Assert.Equal(new[] { "paperFlip" }, Played("deleteWorldBackground"));
        // The footsteps loop during each walk and stop where it ends, or where a tap skips it.
        AudioSource footsteps = scene.Find("mainCamera").GetComponent<AudioSource>();
        Type("press worldPopups SelectWorldButtonPress", "wait 1");
        // The footsteps loop while the camera walks to the desk.
        Assert.True(footsteps.loop && footsteps.isPlaying);
        Type("wait 6");
        // The walk's end adds a third sound to the selected crate's record.
        Assert.Equal(3, Played("crate01").Length);
        Assert.False(footsteps.loop || footsteps.isPlaying);

        Type("tap NPC", "press displayUIController OnGenerateRandomButtonPress");
        Assert.Equal(new[] { "paperFlip" }, Played("mainMenu"));
        Assert.Equal(new[] { "writing" }, Played("paperDisplayPortrait"));

        // The first escape leaves the display for the desk menu and the second starts the walk
        // back to the shelf.
        Type("key escape", "key escape", "wait 1");
        Assert.Equal("Move to Shelf", State("mainCamera"));
        Assert.True(footsteps.isPlaying);
        Type("wait 3");
        Assert.False(footsteps.isPlaying);

        Type("tap crate01", "press worldPopups SelectWorldButtonPress", "wait 1");
        Assert.True(footsteps.isPlaying);
        // Tapping the camera mid-walk jumps it to the desk menu and stops the footsteps at once.
        Type("tap mainCamera");
        Assert.Equal("At Desk Main Menu", State("mainCamera"));
        Assert.False(footsteps.isPlaying);
        // Each of the three walks started the footsteps once.
        Assert.Equal(new[] { "footsteps", "footsteps", "footsteps" }, Played("mainCamera"));
        Assert.Empty(Engine.exceptions);
    }

    private bool On(string toggle)
    {
        return scene.Find(toggle).GetComponent<Toggle>().isOn;
    }

    private string[] Played(string source)
    {
        // Copies the source's record of sounds into an array, which the tests compare in play
        // order.
        return scene.Find(source).GetComponent<AudioSource>().played.ToArray();
    }
}
