/*
 * Opens a chosen world. It plays the crate sound, sets the race labels for the world's setting and
 * hides the select popup. It moves the camera to the desk and moves the matching crate onto the
 * desk. A coroutine then shows the main menu after timed delays and, if the camera is still at the
 * main menu, sets the portrait UI.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class SelectWorld : MonoBehaviour
{
	public GameObject crate01, crate02, crate03, crate04, crate05, crate06;
	public GameObject selectWorldPopup;
	public GameObject mainCamera;
	public GameObject mainMenu;
	public GameObject forestHalflingLabel, stoutHalflingLabel, hillDwarfLabel;
	public GameObject displayUIController;
	public Actionbar actionbarScript;
	public AudioController audioControllerScript;

	/// <summary>
	/// This is cached in Awake from mainCamera and read by the coroutine seconds after the button
	/// press.
	/// </summary>
	private Animator animator;

	void Awake()
	{
		animator = mainCamera.GetComponent<Animator>();
	}
	
	public void SelectWorldButtonPress()
	{
		// Crates are numbered 1 to 6, one more than the world index.
		audioControllerScript.PlayCratePaperFlipSound(Managers.Player.GetActiveWorld() + 1);

		// A Dragonlance setting gets Kender and Gully Dwarf labels. Any other setting string gets
		// the standard names.
		if (Managers.Player.GetSetting(Managers.Player.GetActiveWorld()).Equals("Dragonlance")) {
			forestHalflingLabel.GetComponent<Text>().text = "Light-Foot Kender";
			stoutHalflingLabel.GetComponent<Text>().text = "Stout Kender";
			hillDwarfLabel.GetComponent<Text>().text = "Gully Dwarf";
		}
		else {
			forestHalflingLabel.GetComponent<Text>().text = "Light-Foot Halfling";
			stoutHalflingLabel.GetComponent<Text>().text = "Stout Halfling";
			hillDwarfLabel.GetComponent<Text>().text = "Hill Dwarf";
		}

		selectWorldPopup.SetActive(false);
		
		Animator mainCamAnim = mainCamera.GetComponent<Animator>();
		mainCamAnim.SetBool("Main Menu", true);
		mainCamAnim.SetBool("At Desk", true);
		mainCamAnim.SetBool("At Shelf", false);
		
		Managers.Player.SetLocation("Desk Main Menu");

		// Indexes 0 to 5 map to crate01 to crate06. Any other index moves no crate, but the
		// coroutine still starts.
		switch(Managers.Player.GetActiveWorld())
		{
		case 0:
			Animator crateAnim1 = crate01.GetComponent<Animator> ();
			crateAnim1.SetBool("On Shelf", false);
			crateAnim1.SetBool("On Desk", true);
			break;
		case 1:
			Animator crateAnim2 = crate02.GetComponent<Animator> ();
			crateAnim2.SetBool("On Shelf", false);
			crateAnim2.SetBool("On Desk", true);
			break;
		case 2:
			Animator crateAnim3 = crate03.GetComponent<Animator> ();
			crateAnim3.SetBool("On Shelf", false);
			crateAnim3.SetBool("On Desk", true);
			break;
		case 3:
			Animator crateAnim4 = crate04.GetComponent<Animator> ();
			crateAnim4.SetBool("On Shelf", false);
			crateAnim4.SetBool("On Desk", true);
			break;
		case 4:
			Animator crateAnim5 = crate05.GetComponent<Animator> ();
			crateAnim5.SetBool("On Shelf", false);
			crateAnim5.SetBool("On Desk", true);
			break;
		case 5:
			Animator crateAnim6 = crate06.GetComponent<Animator> ();
			crateAnim6.SetBool("On Shelf", false);
			crateAnim6.SetBool("On Desk", true);
			break;
		}
		StartCoroutine (AnimateMainMenu ());
	}

	IEnumerator AnimateMainMenu()
	{
		Animator mainMenuAnim = mainMenu.GetComponent<Animator> ();
		
		// Timing from the press: the menu is activated at 2.9 seconds, its bools flip at 3.0
		// seconds, and the UI check runs at 6.0 seconds.
		yield return new WaitForSeconds (2.9f);
		
		mainMenu.SetActive (true);
		yield return new WaitForSeconds (.1f);
		
		mainMenuAnim.SetBool("In Crate", false);
		mainMenuAnim.SetBool("On Table", true);
		
		yield return new WaitForSeconds (3f);
		
		// If the camera's Main Menu bool is no longer true six seconds in, none of the orientation
		// or actionbar changes below happen.
		if (animator.GetBool ("Main Menu")) {
			
			Screen.autorotateToLandscapeLeft = false;
			Screen.autorotateToLandscapeRight = false;
			Screen.autorotateToPortrait = true;
			Screen.autorotateToPortraitUpsideDown = true;
			Screen.orientation = ScreenOrientation.Portrait;
			Screen.orientation = ScreenOrientation.AutoRotation;
			
			//Turn off landscape UI
			actionbarScript.SetLandscapeActionbarActive (false);
			
			//Turn on portrait UI
			actionbarScript.SetPortraitActionbarActive (true);
			actionbarScript.SetPortraitDisplayBackButtonActive (false);
			actionbarScript.SetPortraitLoadButtonActive (false);
			actionbarScript.SetPortraitSaveButtonActive (false);
			actionbarScript.SetPortraitBountyShareButtonActive (false);
			
			//Turn on or off the special deal button
			if (Managers.Player.GetPurchasedBounty() &&
			    Managers.Player.GetPurchasedEnvironment() &&
			   		Managers.Player.GetPurchasedEstablishment() &&
			   		Managers.Player.GetPurchasedMerchant() &&
			   		Managers.Player.GetPurchasedQuest() &&
			   		Managers.Player.GetPurchasedTown()) {
				actionbarScript.SetSpecialDealButtonActive(false);
			}
			
			else {
				actionbarScript.SetSpecialDealButtonActive(true);
			}
		}
	}
}
