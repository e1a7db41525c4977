/*
 * Runs the confirm-delete flow for the active world slot. DeleteWorldDisplay swaps the
 * selected-world popup for a confirmation popup, and NoDeleteWorld swaps them back. YesDeleteWorld
 * blanks the slot's name, setting and pantheon, clears its active flag, saves, and refreshes the
 * crate labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeleteWorld : MonoBehaviour
{
    public GameObject deleteWorldPopup;
    public GameObject selectedWorldPopup;
    public GameObject worldNameDisplay;
    public AudioController audioControllerScript;

    private void Awake()
    {
        deleteWorldPopup.SetActive(false);
    }

    public void DeleteWorldDisplay()
    {
        selectedWorldPopup.SetActive(false);
        deleteWorldPopup.SetActive(true);
        audioControllerScript.PlayDeleteWorldPaperFlipSound();

        Text selectedWorldName = worldNameDisplay.GetComponent<Text>();
        // The "\n" breaks the prompt onto two lines before the world name.
        selectedWorldName.text = "Are you sure you want to delete\nThe World of " + Managers.Player.GetWorld(Managers.Player.GetActiveWorld());
    }

    public void NoDeleteWorld()
    {
        selectedWorldPopup.SetActive(true);
        deleteWorldPopup.SetActive(false);
    }

    public void YesDeleteWorld()
    {
        // The selected-world popup stays hidden here, so after a confirmed delete both popups are
        // closed.
        deleteWorldPopup.SetActive(false);
        Managers.Player.SetWorld(string.Empty, Managers.Player.GetActiveWorld());
        Managers.Player.SetSetting(string.Empty, Managers.Player.GetActiveWorld());
        Managers.Player.SetPantheon(string.Empty, Managers.Player.GetActiveWorld());
        // Clearing this flag is what makes CreateNewWorld open the new-world popup for this slot
        // on its next click.
        Managers.Player.SetWorldIsActive(false, Managers.Player.GetActiveWorld());
        // The slot is cleared in memory first, then saved, then the crate labels are rebuilt.
        Managers.Data.SaveGameState();
        Managers.Player.UpdateCrateNames();
    }
}
