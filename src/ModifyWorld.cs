/*
 * Fills the create/modify world popup with the active world's stored name, setting and pantheon,
 * then hides the selected-world popup and shows the create popup. Every value is read from
 * Managers.Player using the index from GetActiveWorld.
 */
using UnityEngine;
using UnityEngine.UI;

public class ModifyWorld : MonoBehaviour
{
	public GameObject createNewWorldPopup;
	public GameObject selectedWorldPopup;
	public InputField worldNameInputField;
	public Toggle customSettingToggle, forgottenRealmsSettingToggle, ebberronSettingToggle, dragonlanceSettingToggle, greyhawkSettingToggle;
	public Toggle customPantheonToggle, forgottenRealmsPantheonToggle, ebberronPantheonToggle, dragonlancePantheonToggle, greyhawkPantheonToggle;
	public Toggle olympianPantheonToggle, egyptianPantheonToggle, asgardianPantheonToggle;
	public AudioController audioControllerScript;
	
	/// <summary>
	/// The method only turns matching toggles on and never sets any toggle to false.
	/// </summary>
	public void ModifyWorldDisplay()
	{
		audioControllerScript.PlayNewWorldPaperFlipSound();
		
		//Update name field
		worldNameInputField.text = Managers.Player.GetWorld(Managers.Player.GetActiveWorld());
		
		//Update setting field
		switch (Managers.Player.GetSetting(Managers.Player.GetActiveWorld()))
		{
		// If the stored setting matches none of these strings, no setting toggle changes and the
		// earlier state remains.
		case "Custom":
			customSettingToggle.isOn = true;
			break;
		case "Forgotten Realms":
			forgottenRealmsSettingToggle.isOn = true;
			break;
		case "Eberron":
			ebberronSettingToggle.isOn = true;
			break;
		case "Dragonlance":
			dragonlanceSettingToggle.isOn = true;
			break;
		case "Greyhawk":
			greyhawkSettingToggle.isOn = true;
			break;
		}
		
		//Update pantheon field
		switch (Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()))
		{
		// Pantheons accept the five setting names plus Olympian, Egyptian and Asgardian.
		case "Custom":
			customPantheonToggle.isOn = true;
			break;
		case "Forgotten Realms":
			forgottenRealmsPantheonToggle.isOn = true;
			break;
		case "Eberron":
			ebberronPantheonToggle.isOn = true;
			break;
		case "Dragonlance":
			dragonlancePantheonToggle.isOn = true;
			break;
		case "Greyhawk":
			greyhawkPantheonToggle.isOn = true;
			break;
		case "Olympian":
			olympianPantheonToggle.isOn = true;
			break;
		case "Egyptian":
			egyptianPantheonToggle.isOn = true;
			break;
		case "Asgardian":
			asgardianPantheonToggle.isOn = true;
			break;
		}
		
		//Turn off parent panel and turn on create/modify world pop up
		selectedWorldPopup.SetActive(false);
		// The popup is shown only after all of its fields are filled.
		createNewWorldPopup.SetActive(true);
	}
}
