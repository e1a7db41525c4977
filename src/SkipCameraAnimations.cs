using UnityEngine;

/// <summary>
/// Skips the camera animations on a tap and switches the screen orientation
/// </summary>
public class SkipCameraAnimations : MonoBehaviour {
	// Game Objects in the world
	public GameObject crate01;
	public GameObject crate02;
	public GameObject crate03;
	public GameObject crate04;
	public GameObject crate05;
	public GameObject crate06;
	public GameObject mainMenuScrolls;
	public GameObject tutorialDisplay;
	
	// Animator for the camera
	private Animator mainCameraAnimator;

	public Actionbar actionbarScript; // Reference to actionbar script

	/// <summary>
	/// Get the animator for the camera
	/// </summary>
	private void Start() {
		// Update expects an Animator on this same GameObject.
		mainCameraAnimator = gameObject.GetComponent<Animator>();
	}

	/// <summary>
	/// Listens for a mouse press and advances the animation.
	/// Also changes screen orientation to either landscape or portrait
	/// </summary>
	private void Update() {
		// Checks if the mouse is being pressed
		// Causes initial animation to end
		if (Input.GetMouseButtonDown(0)) {
			// Plays if the camera is in the "Intro" animation
			if (mainCameraAnimator.GetCurrentAnimatorStateInfo(0).IsName("Intro")) {
				// Jumps to the start (time 0, layer 0) of "At Shelf". All six empty world slots
				// mean no crates are owned. This is the same test as
				// TutorialScript.EnableTutorial, so keep the two in step.
				mainCameraAnimator.Play("At Shelf", 0, 0.0f);
				// Checks for no crates owned, if so, activate tutorial
				if (Managers.Player.GetWorld(0).Equals(string.Empty) &&
					Managers.Player.GetWorld(1).Equals(string.Empty) &&
					Managers.Player.GetWorld(2).Equals(string.Empty) &&
					Managers.Player.GetWorld(3).Equals(string.Empty) &&
					Managers.Player.GetWorld(4).Equals(string.Empty) &&
					Managers.Player.GetWorld(5).Equals(string.Empty)) {
						tutorialDisplay.SetActive(true); // Display tutorial
				}
			}
		}
		// Checks if the mouse is being pressed
		// Causes "Move to Shelf" animation to end and move the world into "On Shelf" state
		if (Input.GetMouseButtonDown(0)) {
			// Skipping the move to the shelf leaves the camera at the shelf and every crate and
			// the scrolls in their shelf states.
			if (mainCameraAnimator.GetCurrentAnimatorStateInfo(0).IsName("Move to Shelf")) {
				// Make the main camera animation to finish
				mainCameraAnimator.Play("At Shelf", 0, 0.0f);
				// Sets all crates and the main menu scrolls to the "On Shelf" state
				crate01.GetComponent<Animator>().SetBool("On Shelf", true);
				// The bools are set as well as Play, so each crate's state machine agrees with the
				// state it is forced into.
				crate01.GetComponent<Animator>().SetBool("On Desk", false);
				crate01.GetComponent<Animator>().Play("On Shelf", 0, 0.0f);
				crate02.GetComponent<Animator>().SetBool("On Shelf", true);
				crate02.GetComponent<Animator>().SetBool("On Desk", false);
				crate02.GetComponent<Animator>().Play("On Shelf", 0, 0.0f);
				crate03.GetComponent<Animator>().SetBool("On Shelf", true);
				crate03.GetComponent<Animator>().SetBool("On Desk", false);
				crate03.GetComponent<Animator>().Play("On Shelf", 0, 0.0f);
				crate04.GetComponent<Animator>().SetBool("On Shelf", true);
				crate04.GetComponent<Animator>().SetBool("On Desk", false);
				crate04.GetComponent<Animator>().Play("On Shelf", 0, 0.0f);
				crate05.GetComponent<Animator>().SetBool("On Shelf", true);
				crate05.GetComponent<Animator>().SetBool("On Desk", false);
				crate05.GetComponent<Animator>().Play("On Shelf", 0, 0.0f);
				crate06.GetComponent<Animator>().SetBool("On Shelf", true);
				crate06.GetComponent<Animator>().SetBool("On Desk", false);
				crate06.GetComponent<Animator>().Play("On Shelf", 0, 0.0f);
				// The scrolls wait inside the crate while the world is at the shelf.
				mainMenuScrolls.GetComponent<Animator>().Play("Wait in Crate", 0, 0.0f);
				// The shelf view is shown in landscape.
				ChangeScreenOrientationToLandscape();
			}
		}

		// Checks if the mouse is being pressed
		// Causes "Move to Desk" animation to end and move the world into "On Desk" state
		if (Input.GetMouseButtonDown(0)) {
			// Skipping the move to the desk leaves the camera in its final main menu state.
			if (mainCameraAnimator.GetCurrentAnimatorStateInfo(0).IsName("Move to Desk")) {
				// Sets the camera to its final resting state
				mainCameraAnimator.Play("At Desk Main Menu", 0, 0.0f);
				// Finishes animation for crate 1 if its on animation walk
				if (crate01.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk")) {
					// Only a crate that is still moving is snapped to "At Desk". The others are
					// left as they are.
					crate01.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
				}
				// Finishes animation for crate 2 if its on animation walk
				if (crate02.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk")) {
					crate02.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
				}
				// Finishes animation for crate 3 if its on animation walk
				if (crate03.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk")) {
					crate03.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
				}
				// Finishes animation for crate 4 if its on animation walk
				if (crate04.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk")) {
					crate04.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
				}
				// Finishes animation for crate 5 if its on animation walk
				if (crate05.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk")) {
					crate05.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
				}
				// Finishes animation for crate 6 if its on animation walk
				if (crate06.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("Moving to Desk")) {
					crate06.GetComponent<Animator>().Play("At Desk", 0, 0.0f);
				}
				// Sets the necessary booleans for the main menu scrolls so that they play the correct animation
				mainMenuScrolls.GetComponent<Animator>().SetBool("In Crate", false);
				// "In Crate" is turned off and "On Table" on before Play, so the scroll controller
				// stays in the table state.
				mainMenuScrolls.GetComponent<Animator>().SetBool("On Table", true);
				mainMenuScrolls.GetComponent<Animator>().Play("Wait on Table", 0, 0.0f);
				// Set the correct action bar for portrait and the back button for the main menu
				actionbarScript.SetLandscapeActionbarActive(false);
				actionbarScript.SetPortraitActionbarActive(true);
				actionbarScript.SetMainMenuBackButtonActive(true);
				ChangeScreenOrientationToPortait();
			}
		}
	}

	/// <summary>
	/// Force the app to change the screen orientation to portrait
	/// </summary>
	public void ChangeScreenOrientationToPortait () {
		// Autorotation is limited to the two portrait orientations. Forcing Portrait turns the
		// screen now, and AutoRotation then lets it follow the device within that pair.
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortrait = true;
		Screen.autorotateToPortraitUpsideDown = true;
		Screen.orientation = ScreenOrientation.Portrait;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}

	/// <summary>
    /// Force the app to change the screen orientation to landscape
	/// </summary>
	public void ChangeScreenOrientationToLandscape () {
		// Autorotation is limited to the two landscape orientations. Forcing LandscapeLeft turns
		// the screen now, and AutoRotation then lets it follow the device within that pair.
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.orientation = ScreenOrientation.LandscapeLeft;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}
}
