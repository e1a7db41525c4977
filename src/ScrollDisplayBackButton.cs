/*
 * Handles the back button of the scroll and map display and returns to the desk main menu. It
 * hides the display UI and switches the camera animator to main-menu state. It records the
 * location, restores the desk scrolls, books and candle, forces portrait orientation, and switches
 * the actionbar from its landscape buttons to its portrait buttons.
 */
using UnityEngine;

public class ScrollDisplayBackButton : MonoBehaviour {

	public GameObject mainCamera;
	public GameObject displayUI;
	public GameObject pageDisplay,
		mapDisplay,
		greenBook,
		tealBook,
		candle,
		mapCandleLight,
		npcScroll,
		merchantScroll,
		establishmentScroll,
		environmentScroll,
		sideQuestScroll,
		bountyBoardScroll,
		townScroll;
	
	public Actionbar actionbarScript;
	public AudioController audioControllerScript;
	
	public void NPCUIBackButtonPressed()
	{
		audioControllerScript.PlayMainMenuPaperFlipSound ();
		
		displayUI.SetActive(false);
		
		// Of these three bools, only Main Menu is left true.
		Animator mainCamAnim = mainCamera.GetComponent<Animator>();
		mainCamAnim.SetBool("Main Menu", true);
		mainCamAnim.SetBool("Scroll View", false);
		mainCamAnim.SetBool("Map View", false);
		
		Managers.Player.SetLocation("Desk Main Menu");
		
		npcScroll.SetActive(true);
		merchantScroll.SetActive(true);
		establishmentScroll.SetActive(true);
		environmentScroll.SetActive(true);
		sideQuestScroll.SetActive(true);
		bountyBoardScroll.SetActive(true);
		townScroll.SetActive(true);
		pageDisplay.SetActive(false);
		mapDisplay.SetActive(false);
		greenBook.SetActive(true);
		tealBook.SetActive(true);
		candle.SetActive(true);
		// The map candle light is switched off along with the map display.
		mapCandleLight.SetActive(false);
		
		Screen.autorotateToLandscapeLeft = false;
		Screen.autorotateToLandscapeRight = false;
		Screen.autorotateToPortrait = true;
		Screen.autorotateToPortraitUpsideDown = true;
		// Setting Portrait first forces the screen upright. AutoRotation then lets it turn only
		// between the two portrait orientations, because landscape autorotation is disabled above.
		Screen.orientation = ScreenOrientation.Portrait;
		Screen.orientation = ScreenOrientation.AutoRotation;
		
		//Turn off landscape UI
		actionbarScript.SetLandscapeActionbarActive (false);
		actionbarScript.SetPortraitDisplayBackButtonActive (false);
		actionbarScript.SetLandscapeLoadButtonActive(false);
		actionbarScript.SetLandscapeSaveButtonActive(false);
		
		//Turn on portrait UI
		actionbarScript.SetMainMenuBackButtonActive (true);
		actionbarScript.SetPortraitActionbarActive (true);
		// Only the main-menu back button and the portrait actionbar end up on; load, save and town
		// share stay off.
		actionbarScript.SetPortraitLoadButtonActive (false);
		actionbarScript.SetPortraitSaveButtonActive (false);
		actionbarScript.SetTownMapShareButtonActive (false);
	}
}
