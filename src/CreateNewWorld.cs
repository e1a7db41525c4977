/*
 * Drives one world crate in a menu. On start it labels the crate with the world name stored for
 * its crateNumber slot. On click it makes that slot the active world, clears every setting and
 * pantheon toggle, and opens either the new-world popup or the selected-world popup, depending on
 * whether the slot's world is flagged active. DeleteWorld then works on the same active slot that
 * this click selects.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreateNewWorld : MonoBehaviour
{
    private string worldName;
    /// <summary>
    /// Slot index into the player's worlds. Each crate needs its own value, because it both names
    /// the crate and becomes the active world when clicked.
    /// </summary>
    public int crateNumber;
    public GameObject newWorldPopup;
    public GameObject selectedWorldPopup;
    public GameObject worldNameDisplay;
    public GameObject textDisplay;
    public GameObject tutorialDisplay;
    public InputField worldNameInputField;
    public Toggle completeToggle;
    public Toggle customSettingToggle;
    public Toggle forgottenRealmsSettingToggle;
    public Toggle ebberronSettingToggle;
    public Toggle dragonlanceSettingToggle;
    public Toggle greyhawkSettingToggle;
    public Toggle customPantheonToggle;
    public Toggle forgottenRealmsPantheonToggle;
    public Toggle ebberronPantheonToggle;
    public Toggle dragonlancePantheonToggle;
    public Toggle greyhawkPantheonToggle;
    public Toggle olympianPantheonToggle;
    public Toggle egyptianPantheonToggle;
    public Toggle asgardianPantheonToggle;
    public AudioController audioControllerScript;

    private void Awake()
    {
        // Both popups are hidden in Awake, before any Start runs, so none is visible until a crate
        // is clicked.
        newWorldPopup.SetActive(false);
        selectedWorldPopup.SetActive(false);
    }

    // Use this for initialization
    void Start()
    { 
        // This script reads the name only once, here in Start.
        worldName = Managers.Player.GetWorld(crateNumber);
        textDisplay.GetComponent<TextMesh>().text = worldName;
    }

    void OnMouseDown()
    {
        // This must run first, because every later lookup in this method goes through
        // GetActiveWorld, which returns the slot set here.
        Managers.Player.SetActiveWorld(crateNumber);
        tutorialDisplay.SetActive(false);

        //Reset all toggles.
        completeToggle.isOn = false;
        customSettingToggle.isOn = false;
        forgottenRealmsSettingToggle.isOn = false;
        ebberronSettingToggle.isOn = false;
        dragonlanceSettingToggle.isOn = false;
        greyhawkSettingToggle.isOn = false;
        customPantheonToggle.isOn = false;
        forgottenRealmsPantheonToggle.isOn = false;
        ebberronPantheonToggle.isOn = false;
        dragonlancePantheonToggle.isOn = false;
        greyhawkPantheonToggle.isOn = false;
        olympianPantheonToggle.isOn = false;
        egyptianPantheonToggle.isOn = false;
        asgardianPantheonToggle.isOn = false;

        //Render popup based on whether it is a new world or one that has already been created.
        if (!Managers.Player.GetWorldIsActive(Managers.Player.GetActiveWorld()))
        {
            //New popup only if first time.
            worldNameInputField.text = string.Empty;
            completeToggle.isOn = false;
            // This branch is taken when the slot is not flagged active: either it was never
            // created, or DeleteWorld.YesDeleteWorld has cleared the flag.
            newWorldPopup.SetActive(true);
            audioControllerScript.PlayNewWorldPaperFlipSound();
        }
        else
        {
            //Display chosen world name
            Text selectedWorldName = worldNameDisplay.GetComponent<Text>();
            // For example, a slot storing "Arden" shows "World of Arden".
            selectedWorldName.text = "World of " + Managers.Player.GetWorld(Managers.Player.GetActiveWorld());
            selectedWorldPopup.SetActive(true);
            audioControllerScript.PlaySelectWorldPaperFlipSound();
        }
    }
}
