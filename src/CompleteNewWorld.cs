/*
 * Finishes the new-world form once a setting, a pantheon and a non-empty name are all given. On
 * success it stores the name and the labels of the two chosen toggles in the active world's crate
 * slot and marks the slot active. It then plays that crate's sounds, hides the form and saves the
 * game state. Otherwise it unchecks the complete toggle and flashes red on each missing part, with
 * one coroutine for each.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CompleteNewWorld : MonoBehaviour
{
    /// <summary>
    /// Zero-based world slot the new world is written to; the audio calls use this value plus one.
    /// </summary>
    private int crateNumber;
    public ToggleGroup settingToggleGroup;
    public ToggleGroup pantheonToggleGroup;
    public InputField worldNameInputField;
    public Toggle completeToggle;
    public GameObject disableObject;
    public AudioController audioControllerScript;
    public GameObject worldNamePlaceholder;

    public void CreateNewWorldComplete()
    {
        if (settingToggleGroup.AnyTogglesOn() && pantheonToggleGroup.AnyTogglesOn() && !string.Empty.Equals(worldNameInputField.text))
        {
            //Keep track of which box is used and reserve it
            crateNumber = Managers.Player.GetActiveWorld();

            //Play the paper flip and writing sounds associated with the specific crate (numbered 1 to 6)
            audioControllerScript.PlayCratePaperFlipSound(Managers.Player.GetActiveWorld() + 1);
            audioControllerScript.PlayCratePaperWritingSound(Managers.Player.GetActiveWorld() + 1);

            //save toggle settings with corresponding crate number
            Managers.Player.SetWorld(worldNameInputField.text, crateNumber);
            // The stored setting and pantheon are the label texts under the chosen toggles, not
            // toggle indices.
            Managers.Player.SetSetting(settingToggleGroup.GetActive().GetComponentInChildren<Text>().text, crateNumber);
            Managers.Player.SetPantheon(pantheonToggleGroup.GetActive().GetComponentInChildren<Text>().text, crateNumber);
            Managers.Player.SetWorldIsActive(true, crateNumber);
            Managers.Player.UpdateCrateNames();
            disableObject.SetActive(false);
            // Saving comes last, after every setter and the crate name update, so the saved state
            // includes the new world.
            Managers.Data.SaveGameState();
        }
        else
        {
            // The complete toggle goes back to off whenever validation fails. Each missing part
            // then starts its own flash, so up to three can run at once.
            completeToggle.isOn = false;

            if (string.Empty.Equals(worldNameInputField.text))
            {
                StartCoroutine(WorldNameIncomplete());
            }
            if (settingToggleGroup.AnyTogglesOn().Equals(false))
            {
                StartCoroutine(WorldSettingIncomplete());
            }
            if (pantheonToggleGroup.AnyTogglesOn().Equals(false))
            {
                StartCoroutine(WorldPantheonIncomplete());
            }
        }
    }

    /// <summary>
    /// Raises the placeholder's red from 0.196 by 0.03216 per frame, about 25 frames to reach 1,
    /// holds for 0.5 s, then steps back down with alpha kept at 0.5. Because the colour is set
    /// before each step, the last red shown lies within one step above the starting value.
    /// </summary>
    IEnumerator WorldNameIncomplete()
    {
        float red = 0.196f;
        do
        {
            worldNamePlaceholder.GetComponentInChildren<Text>().color = new Color(red, 0, 0, 0.5f);
            yield return 0;
            red += 0.03216f;
        } while (red < 1);
        yield return new WaitForSeconds(0.5f);
        do
        {
            worldNamePlaceholder.GetComponentInChildren<Text>().color = new Color(red, 0, 0, 0.5f);
            yield return 0;
            red -= 0.03216f;
        } while (red > 0.196f);
    }
    /// <summary>
    /// Same rise, hold and fall as the name flash, applied to every Text under the setting group.
    /// It goes from black to full red in steps of 0.04 (25 frames each way) at full alpha.
    /// </summary>
    IEnumerator WorldSettingIncomplete()
    {
        float red = 0;
        Text[] allSettingText = settingToggleGroup.gameObject.GetComponentsInChildren<Text>();
        do
        {
            for (int i = 0; i < allSettingText.Length; i++)
            { 
                allSettingText[i].color = new Color(red, 0, 0, 1);
            }
            yield return 0;
            red += 0.04f;
        } while (red < 1);
        yield return new WaitForSeconds(0.5f);
        do
        {
            for (int i = 0; i < allSettingText.Length; i++)
            {
                allSettingText[i].color = new Color(red, 0, 0, 1);
            }
            yield return 0;
            red -= 0.04f;
        } while (red > 0);
    }
    /// <summary>
    /// Identical to the setting flash, applied to the pantheon group's Text components.
    /// </summary>
    IEnumerator WorldPantheonIncomplete()
    {
        float red = 0;
        Text[] allPantheonText = pantheonToggleGroup.gameObject.GetComponentsInChildren<Text>();
        do
        {
            for (int i = 0; i < allPantheonText.Length; i++)
            {
                allPantheonText[i].color = new Color(red, 0, 0, 1);
            }
            yield return 0;
            red += 0.04f;
        } while (red < 1);
        yield return new WaitForSeconds(0.5f);
        do
        {
            for (int i = 0; i < allPantheonText.Length; i++)
            {
                allPantheonText[i].color = new Color(red, 0, 0, 1);
            }
            yield return 0;
            red -= 0.04f;
        } while (red > 0);
    }
}
