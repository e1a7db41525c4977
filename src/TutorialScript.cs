using UnityEngine;

/// <summary>
/// Tutorial management
/// </summary>
public class TutorialScript : MonoBehaviour {
    public GameObject tutorialDisplay; // Tutorial canvas to display

    /// <summary>
    /// On the script starting up, deactivate the tutorial display
    /// </summary>
    void Start() {
        // Hidden at start. It is shown later either here or by SkipCameraAnimations on the intro
        // tap.
        tutorialDisplay.SetActive(false);
    }

    /// <summary>
    /// If the player has no worlds, activate the tutorial.
    /// Otherwise, attempt to load the current game based on the state machine booleans
    /// </summary>
    public void EnableTutorial() {
        // Check if the player has no crates, activate tutorial
        if (Managers.Player.GetWorld(0).Equals(string.Empty) &&
            Managers.Player.GetWorld(1).Equals(string.Empty) &&
            Managers.Player.GetWorld(2).Equals(string.Empty) &&
            Managers.Player.GetWorld(3).Equals(string.Empty) &&
            Managers.Player.GetWorld(4).Equals(string.Empty) &&
            Managers.Player.GetWorld(5).Equals(string.Empty)) {
            // All six world slots empty means a new player, who gets the tutorial. Any saved world
            // loads the current state instead.
            tutorialDisplay.SetActive(true);  // Display tutorial
        }
        else {
            // Checks if one of the state booleans is true, and attempts to load that state
            Managers.Data.LoadCurrentState();
        }
    }
}
