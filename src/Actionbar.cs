/*
 * Drives the save and load screens of the generator UI and the two action bars around them. The
 * active generator string from Managers.Player picks which save store is written or read. It also
 * decides whether the landscape bar (Town) or the portrait bar (all others) comes back when the
 * screens close. LoadButtonPressed fills loadScreenScrollContainer with one button per save of the
 * active world, each named by its index, and LoadButtonClicked marks one of them with the whiteBox
 * sprite. The confirm and delete handlers act on that marked index and then call
 * CloseSaveOrLoadScreenButtonPressed, which restores the bar and destroys the list.
 */
using UnityEngine;
using UnityEngine.UI;

public class Actionbar : MonoBehaviour
{
    public GameObject     landscapeActionbar;
    public GameObject     portraitActionbar;
    public GameObject     townMapShareButton;
    public GameObject     landscapeSaveButton;
    public GameObject     landscapeLoadButton;
    public GameObject     landscapeDisplayBackButton;
    public GameObject     mainMenuBackButton;
    public GameObject     portraitDisplayBackButton;
    public GameObject     portraitSaveButton;
    public GameObject     portraitLoadButton;
    public GameObject     portraitBountyShareButton;
    public GameObject     loadScreen;
    public GameObject     saveScreen;
    public GameObject     saveAndLoadBackground;
    /// <summary>
    /// Text component holding the name typed for a save; that name is what the load list shows. An
    /// empty name blocks every save except Town.
    /// </summary>
    public GameObject     saveInputFieldText;
    /// <summary>
    /// Text whose content is stored as the save data for the NPC, Merchant, Side Quest and
    /// Establishment generators, and which a load of those overwrites.
    /// </summary>
    public GameObject     dataToSaveDisplay;
    /// <summary>
    /// Bounty poster text fields; together with the picture reference from Managers.BountyBoard
    /// they make up the bounty save string.
    /// </summary>
    public GameObject     bountyConditionText;
    public GameObject     bountyNameText;
    public GameObject     bountyWantedForText;
    public GameObject     bountyDescriptionText;
    public GameObject     bountyTurnInText;
    /// <summary>
    /// Image that receives the sprite rebuilt from a bounty save's picture type and picture index.
    /// </summary>
    public GameObject     bountyPicHolder;
    /// <summary>
    /// Bounty poster root, switched on when a bounty is loaded.
    /// </summary>
    public GameObject     bountyBoardUI;
    /// <summary>
    /// Instantiated once per save by LoadButtonPressed; it needs a Text child, a Button and an
    /// Image, because the list handlers read all three.
    /// </summary>
    public GameObject     prefabButtonForLoadScreen;
    /// <summary>
    /// Parent of the generated list buttons. A child's position here must match the index written
    /// into its name, since the handlers call GetChild with that index.
    /// </summary>
    public GameObject     loadScreenScrollContainer;
    public GameObject     specialDealButton;
    /// <summary>
    /// blackBox marks an unselected entry in the load list and whiteBox the selected one. The
    /// sprite is the only selection state this class keeps.
    /// </summary>
    public Sprite         blackBox;
    public Sprite         whiteBox;
    /// <summary>
    /// Used after a town load to update the town display.
    /// </summary>
    public GenerateRandomButton ranGen;
    /// <summary>
    /// Hidden while the load screen is open and set active again whenever the save or load screen
    /// closes.
    /// </summary>
    public GameObject randomGenerateButton;

    /// <summary>
    /// Both bars and the save/load background start hidden, and a bar only appears once a caller
    /// switches it on.
    /// </summary>
    private void Start()
    {
        landscapeActionbar.SetActive(false);
        portraitActionbar.SetActive(false);
        saveAndLoadBackground.SetActive(false);
    }

    /// <summary>
    /// Each setter toggles one referenced object. The flows below restore a bar by calling a fixed
    /// set of them in sequence.
    /// </summary>
    public void SetLandscapeActionbarActive(bool active)
    {
        landscapeActionbar.SetActive(active);
    }
    public void SetPortraitActionbarActive(bool active)
    {
        portraitActionbar.SetActive(active);
    }
    public void SetTownMapShareButtonActive(bool active)
    {
        townMapShareButton.SetActive(active);
    }
    public void SetLandscapeSaveButtonActive(bool active)
    {
        landscapeSaveButton.SetActive(active);
    }
    public void SetLandscapeLoadButtonActive(bool active)
    {
        landscapeLoadButton.SetActive(active);
    }
    public void SetLandscapeDisplayBackButtonActive(bool active)
    {
        landscapeDisplayBackButton.SetActive(active);
    }
    public void SetMainMenuBackButtonActive(bool active)
    {
        mainMenuBackButton.SetActive(active);
    }
    public void SetPortraitDisplayBackButtonActive(bool active)
    {
        portraitDisplayBackButton.SetActive(active);
    }
    public void SetPortraitSaveButtonActive(bool active)
    {
        portraitSaveButton.SetActive(active);
    }
    public void SetPortraitLoadButtonActive(bool active)
    {
        portraitLoadButton.SetActive(active);
    }
    public void SetPortraitBountyShareButtonActive(bool active)
    {
        portraitBountyShareButton.SetActive(active);
    }
    public void SetLoadScreenActive(bool active)
    {
        loadScreen.SetActive(active);
    }
    public void SetSaveScreenActive(bool active)
    {
        saveScreen.SetActive(active);
    }
    public void SetLoadAndSaveBackgroundScreenActive(bool active)
    {
        saveAndLoadBackground.SetActive(active);
    }

    /// <summary>
    /// Saves the current result under the typed name. Only Town passes the check with the name
    /// field empty, since SaveTown takes no name. If the generator string matches no case in the
    /// switch, nothing is saved and the screen stays open.
    /// </summary>
    public void SaveConfirmationButtonPressed()
    {
        if (!saveInputFieldText.GetComponent<Text>().text.Equals(string.Empty) || Managers.Player.GetActiveGenerator().Equals("Town"))
        {
            switch (Managers.Player.GetActiveGenerator())
            {
                case "NPC":
                    // The name and the displayed result go to the NPC store. The load handlers
                    // read that store back per world, with names in row 0 and data in row 1.
                    Managers.Player.SetSavedNPC(saveInputFieldText.GetComponent<Text>().text, dataToSaveDisplay.GetComponent<Text>().text);
                    // After a save the background closes and the portrait bar returns with its
                    // back, save and load buttons, while the main-menu back button stays hidden.
                    // The other portrait cases repeat this same sequence.
                    SetLoadAndSaveBackgroundScreenActive(false);
                    SetPortraitActionbarActive(true);
                    SetPortraitDisplayBackButtonActive(true);
                    SetPortraitSaveButtonActive(true);
                    SetMainMenuBackButtonActive(false);
                    SetPortraitLoadButtonActive(true);
                    break;
                case "Merchant":
                    Managers.Player.SetSavedMerchant(saveInputFieldText.GetComponent<Text>().text, dataToSaveDisplay.GetComponent<Text>().text);
                    SetLoadAndSaveBackgroundScreenActive(false);
                    SetPortraitActionbarActive(true);
                    SetPortraitDisplayBackButtonActive(true);
                    SetPortraitSaveButtonActive(true);
                    SetMainMenuBackButtonActive(false);
                    SetPortraitLoadButtonActive(true);
                    break;
                case "Side Quest":
                    Managers.Player.SetSavedQuest(saveInputFieldText.GetComponent<Text>().text, dataToSaveDisplay.GetComponent<Text>().text);
                    SetLoadAndSaveBackgroundScreenActive(false);
                    SetPortraitActionbarActive(true);
                    SetPortraitDisplayBackButtonActive(true);
                    SetPortraitSaveButtonActive(true);
                    SetMainMenuBackButtonActive(false);
                    SetPortraitLoadButtonActive(true);
                    break;
                case "Bounty Board":
                    // A bounty is stored as seven comma-joined fields: condition, name,
                    // wanted-for, description, turn-in, picture type, picture index. The texts'
                    // own commas ("Wanted for A, B, and C") are followed by a space, which the
                    // load's split skips; a comma with no space after it in a text would shift
                    // every later field.
                    string tempBountyString = bountyConditionText.GetComponent<Text>().text + "," + bountyNameText.GetComponent<Text>().text + ","
                                            + bountyWantedForText.GetComponent<Text>().text + "," + bountyDescriptionText.GetComponent<Text>().text + ","
                                            + bountyTurnInText.GetComponent<Text>().text + "," + Managers.BountyBoard.GetBountyRefType() + "," + Managers.BountyBoard.GetBountyPicRef();
                    // Bounties ignore dataToSaveDisplay; the composed string is what gets stored
                    // under the typed name.
                    Managers.Player.SetSavedBounty(saveInputFieldText.GetComponent<Text>().text, tempBountyString);
                    SetLoadAndSaveBackgroundScreenActive(false);
                    SetPortraitActionbarActive(true);
                    SetPortraitDisplayBackButtonActive(true);
                    SetPortraitSaveButtonActive(true);
                    SetMainMenuBackButtonActive(false);
                    SetPortraitLoadButtonActive(true);
                    break;
                case "Establishment":
                    Managers.Player.SetSavedEstablishment(saveInputFieldText.GetComponent<Text>().text, dataToSaveDisplay.GetComponent<Text>().text);
                    SetLoadAndSaveBackgroundScreenActive(false);
                    SetPortraitActionbarActive(true);
                    SetPortraitDisplayBackButtonActive(true);
                    SetPortraitSaveButtonActive(true);
                    SetMainMenuBackButtonActive(false);
                    SetPortraitLoadButtonActive(true);
                    break;
                case "Town":
                    // The town store keeps its own names, which LoadButtonPressed reads through
                    // GetAllSavedTownNames.
                    Managers.Town.SaveTown();
                    SetLoadAndSaveBackgroundScreenActive(false);
                    // Town brings back the landscape bar instead, including the map share button.
                    SetLandscapeActionbarActive(true);
                    SetLandscapeDisplayBackButtonActive(true);
                    SetLandscapeLoadButtonActive(true);
                    SetLandscapeSaveButtonActive(true);
                    SetTownMapShareButtonActive(true);
                    SetMainMenuBackButtonActive(false);
                    break;
            }
        }
    }
    /// <summary>
    /// Leaves either screen by restoring the bar that matches the active generator and then
    /// clearing the generated list. The load-confirm and delete handlers also call this method at
    /// their end.
    /// </summary>
    public void CloseSaveOrLoadScreenButtonPressed()
    {
        if (Managers.Player.GetActiveGenerator().Equals("Town"))
        {
            SetLoadAndSaveBackgroundScreenActive(false);
            SetLandscapeActionbarActive(true);
            SetLandscapeDisplayBackButtonActive(true);
            SetLandscapeLoadButtonActive(true);
            SetLandscapeSaveButtonActive(true);
            SetTownMapShareButtonActive(true);
            SetMainMenuBackButtonActive(false);
        }
        else
        {
            SetLoadAndSaveBackgroundScreenActive(false);
            SetPortraitActionbarActive(true);
            SetPortraitDisplayBackButtonActive(true);
            SetPortraitSaveButtonActive(true);
            SetMainMenuBackButtonActive(false);
            SetPortraitLoadButtonActive(true);
        }
        // The children are copied into an array before they are destroyed. Unity's Destroy only
        // removes objects after the current update, so childCount still counts these buttons for
        // the rest of this frame. That is why the confirm and delete loops can keep scanning after
        // calling this method.
        GameObject[] children = new GameObject[loadScreenScrollContainer.transform.childCount];
        for (int i = 0; i < children.Length; i++)
        {
            children[i] = loadScreenScrollContainer.transform.GetChild(i).gameObject;
        }
        for (int i = 0; i < children.Length; i++)
        {
            Destroy(children[i]);
        }

        // Undoes the hide in LoadButtonPressed. After a save the button is already shown, so
        // setting it active again has no effect.
        randomGenerateButton.SetActive(true);
    }
    /// <summary>
    /// Opens the save screen over the background and hides both bars. Nothing is stored until
    /// SaveConfirmationButtonPressed runs.
    /// </summary>
    public void SaveButtonPressed()
    {
        SetLoadAndSaveBackgroundScreenActive(true);
        SetSaveScreenActive(true);
        SetLoadScreenActive(false);
        SetLandscapeActionbarActive(false);
        SetPortraitActionbarActive(false);
    }
    /// <summary>
    /// Opens the load screen and builds its list from the active world's saves. Each button's name
    /// is its column index as a string; for example, the third save gets "2", which
    /// LoadButtonClicked parses back. A null table for the world leaves the list empty. The
    /// container is not cleared here; CloseSaveOrLoadScreenButtonPressed empties it.
    /// </summary>
    public void LoadButtonPressed()
    {
        SetLoadAndSaveBackgroundScreenActive(true);
        SetSaveScreenActive(false);
        SetLoadScreenActive(true);
        SetLandscapeActionbarActive(false);
        SetPortraitActionbarActive(false);
        randomGenerateButton.SetActive(false);
        switch (Managers.Player.GetActiveGenerator())
        {
            case "NPC":
                if (Managers.Player.GetAllSavedNPCs()[Managers.Player.GetActiveWorld()] != null)
                {
                    // Saves are stored as columns, so GetLength(1) counts them, and row 0 holds
                    // the names shown on the buttons.
                    for (int i = 0; i < Managers.Player.GetAllSavedNPCs()[Managers.Player.GetActiveWorld()].GetLength(1); i++)
                    {
                        GameObject newButton = Instantiate(prefabButtonForLoadScreen);
                        newButton.GetComponentInChildren<Text>().text = Managers.Player.GetAllSavedNPCs()[Managers.Player.GetActiveWorld()][0, i];
                        newButton.name = string.Empty + i;
                        // Every button shares one listener. Which save was clicked is recovered
                        // from the button's name, not captured in the lambda.
                        newButton.GetComponent<Button>().onClick.AddListener(() => LoadButtonClicked());
                        // Passing false for worldPositionStays makes the button take its placement
                        // from the container instead of keeping its world position.
                        newButton.transform.SetParent(loadScreenScrollContainer.transform, false);
                    }
                }
                break;
            case "Merchant":
                if (Managers.Player.GetAllSavedMerchants()[Managers.Player.GetActiveWorld()] != null)
                {
                    for (int i = 0; i < Managers.Player.GetAllSavedMerchants()[Managers.Player.GetActiveWorld()].GetLength(1); i++)
                    {
                        GameObject newButton = Instantiate(prefabButtonForLoadScreen);
                        newButton.GetComponentInChildren<Text>().text = Managers.Player.GetAllSavedMerchants()[Managers.Player.GetActiveWorld()][0, i];
                        newButton.name = string.Empty + i;
                        newButton.GetComponent<Button>().onClick.AddListener(() => LoadButtonClicked());
                        newButton.transform.SetParent(loadScreenScrollContainer.transform, false);
                    }
                }
                break;
            case "Side Quest":
                if (Managers.Player.GetAllSavedQuests()[Managers.Player.GetActiveWorld()] != null)
                {
                    for (int i = 0; i < Managers.Player.GetAllSavedQuests()[Managers.Player.GetActiveWorld()].GetLength(1); i++)
                    {
                        GameObject newButton = Instantiate(prefabButtonForLoadScreen);
                        newButton.GetComponentInChildren<Text>().text = Managers.Player.GetAllSavedQuests()[Managers.Player.GetActiveWorld()][0, i];
                        newButton.name = string.Empty + i;
                        newButton.GetComponent<Button>().onClick.AddListener(() => LoadButtonClicked());
                        newButton.transform.SetParent(loadScreenScrollContainer.transform, false);
                    }
                }
                break;
            case "Bounty Board":
                if (Managers.Player.GetAllSavedBounties()[Managers.Player.GetActiveWorld()] != null)
                {
                    for (int i = 0; i < Managers.Player.GetAllSavedBounties()[Managers.Player.GetActiveWorld()].GetLength(1); i++)
                    {
                        GameObject newButton = Instantiate(prefabButtonForLoadScreen);
                        newButton.GetComponentInChildren<Text>().text = Managers.Player.GetAllSavedBounties()[Managers.Player.GetActiveWorld()][0, i];
                        newButton.name = string.Empty + i;
                        newButton.GetComponent<Button>().onClick.AddListener(() => LoadButtonClicked());
                        newButton.transform.SetParent(loadScreenScrollContainer.transform, false);
                    }
                }
                break;
            case "Establishment":
                if (Managers.Player.GetAllSavedEstablishments()[Managers.Player.GetActiveWorld()] != null)
                {
                    for (int i = 0; i < Managers.Player.GetAllSavedEstablishments()[Managers.Player.GetActiveWorld()].GetLength(1); i++)
                    {
                        GameObject newButton = Instantiate(prefabButtonForLoadScreen);
                        newButton.GetComponentInChildren<Text>().text = Managers.Player.GetAllSavedEstablishments()[Managers.Player.GetActiveWorld()][0, i];
                        newButton.name = string.Empty + i;
                        newButton.GetComponent<Button>().onClick.AddListener(() => LoadButtonClicked());
                        newButton.transform.SetParent(loadScreenScrollContainer.transform, false);
                    }
                }
                break;
            case "Town":
                if (Managers.Town.GetAllSavedTownNames()[Managers.Player.GetActiveWorld()] != null)
                {
                    // Town names are a one-dimensional array per world, so the count comes from
                    // GetLength(0) and index i reads the name directly.
                    for (int i = 0; i < Managers.Town.GetAllSavedTownNames()[Managers.Player.GetActiveWorld()].GetLength(0); i++)
                    {
                        GameObject newButton = Instantiate(prefabButtonForLoadScreen);
                        newButton.GetComponentInChildren<Text>().text = Managers.Town.GetAllSavedTownNames()[Managers.Player.GetActiveWorld()][i];
                        newButton.name = string.Empty + i;
                        newButton.GetComponent<Button>().onClick.AddListener(() => LoadButtonClicked());
                        newButton.transform.SetParent(loadScreenScrollContainer.transform, false);
                    }
                }
                break;
        }
    }
    /// <summary>
    /// Marks the clicked entry as selected, taking its index from the selected object's name;
    /// int.Parse throws if that object is not a numbered list button. Either way the clicked entry
    /// ends as the only whiteBox, since a white entry is first turned black and then handled like a
    /// black one. For example, clicking entry 1 while entry 3 is marked leaves only entry 1 white.
    /// An entry with any other sprite is left unchanged.
    /// </summary>
    private void LoadButtonClicked()
    {
        int index = int.Parse(UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject.name);

        if (loadScreenScrollContainer.transform.GetChild(index).gameObject.GetComponent<Image>().sprite == whiteBox)
        {
            for (int i = 0; i < loadScreenScrollContainer.transform.childCount; i++)
            {
                loadScreenScrollContainer.transform.GetChild(i).gameObject.GetComponent<Image>().sprite = blackBox;
            }
        }

        if (loadScreenScrollContainer.transform.GetChild(index).gameObject.GetComponent<Image>().sprite == blackBox)
        {
            for (int i = 0; i < loadScreenScrollContainer.transform.childCount; i++)
            {
                loadScreenScrollContainer.transform.GetChild(i).gameObject.GetComponent<Image>().sprite = blackBox;
            }

            loadScreenScrollContainer.transform.GetChild(index).gameObject.GetComponent<Image>().sprite = whiteBox;
        }
    }
    /// <summary>
    /// Loads the marked save, if any, by scanning the list for the whiteBox entry and using its
    /// position as the column in the active world's table. If no entry is marked, nothing happens
    /// and the screen stays open.
    /// </summary>
    public void LoadButtonConfirmPressed()
    {
        for (int i = 0; i < loadScreenScrollContainer.transform.childCount; i++)
        {
            if (loadScreenScrollContainer.transform.GetChild(i).gameObject.GetComponent<Image>().sprite == whiteBox)
            {
                switch (Managers.Player.GetActiveGenerator())
                {
                    case "NPC":
                        // Row 1 of the column holds the saved data, and it replaces the current
                        // display text.
                        dataToSaveDisplay.GetComponent<Text>().text = Managers.Player.GetAllSavedNPCs()[Managers.Player.GetActiveWorld()][1, i];
                        break;
                    case "Merchant":
                        dataToSaveDisplay.GetComponent<Text>().text = Managers.Player.GetAllSavedMerchants()[Managers.Player.GetActiveWorld()][1, i];
                        break;
                    case "Side Quest":
                        dataToSaveDisplay.GetComponent<Text>().text = Managers.Player.GetAllSavedQuests()[Managers.Player.GetActiveWorld()][1, i];
                        break;
                    case "Bounty Board":
                        // Expects the seven-field layout written in SaveConfirmationButtonPressed,
                        // split on the commas not followed by a space; fewer parts throw when
                        // indexed, and a non-numeric seventh part makes int.Parse throw.
                        string[] bountyFields = System.Text.RegularExpressions.Regex.Split(Managers.Player.GetAllSavedBounties()[Managers.Player.GetActiveWorld()][1, i], ",(?! )");
                        bountyConditionText.GetComponent<Text>().text = bountyFields[0];
                        bountyNameText.GetComponent<Text>().text = bountyFields[1];
                        bountyWantedForText.GetComponent<Text>().text = bountyFields[2];
                        bountyDescriptionText.GetComponent<Text>().text = bountyFields[3];
                        bountyTurnInText.GetComponent<Text>().text = bountyFields[4];
                        bountyPicHolder.GetComponent<Image>().sprite = Managers.BountyBoard.GetLoadedBountyPic(bountyFields[5], int.Parse(bountyFields[6]));
                        // The poster is hidden until something is generated; a loaded bounty shows it too.
                        bountyBoardUI.SetActive(true);
                        break;
                    case "Establishment":
                        dataToSaveDisplay.GetComponent<Text>().text = Managers.Player.GetAllSavedEstablishments()[Managers.Player.GetActiveWorld()][1, i];
                        break;
                    case "Town":
                        // Town loads entry i from the town store, then ranGen updates the town
                        // display.
                        Managers.Town.LoadTown(i);
                        ranGen.UpdateTownDisplayOnLoad();
                        break;
                }
                // Closing here hides the list, and the loop still walks the remaining buttons
                // because their removal only takes effect after this frame. None of them carries
                // whiteBox, since LoadButtonClicked leaves at most one marked.
                CloseSaveOrLoadScreenButtonPressed();
            }
        }
    }
    /// <summary>
    /// Deletes the marked save in the active world. If the shown result equals the saved data, the
    /// display is cleared first, so a loaded entry does not stay on screen after its save is gone.
    /// The list then closes and must be reopened to show the saves that remain.
    /// </summary>
    public void DeleteConfirmButtonPressed()
    {
        for (int i = 0; i < loadScreenScrollContainer.transform.childCount; i++)
        {
            if (loadScreenScrollContainer.transform.GetChild(i).gameObject.GetComponent<Image>().sprite == whiteBox)
            {
                switch (Managers.Player.GetActiveGenerator())
                {
                    case "NPC":
                        if (dataToSaveDisplay.GetComponent<Text>().text.Equals(Managers.Player.GetAllSavedNPCs()[Managers.Player.GetActiveWorld()][1, i]))
                        {
                            dataToSaveDisplay.GetComponent<Text>().text = string.Empty;
                        }
                        Managers.Player.DeleteNPC(i);
                        break;
                    case "Merchant":
                        if (dataToSaveDisplay.GetComponent<Text>().text.Equals(Managers.Player.GetAllSavedMerchants()[Managers.Player.GetActiveWorld()][1, i]))
                        {
                            dataToSaveDisplay.GetComponent<Text>().text = string.Empty;
                        }
                        Managers.Player.DeleteMerchant(i);
                        break;
                    case "Side Quest":
                        if (dataToSaveDisplay.GetComponent<Text>().text.Equals(Managers.Player.GetAllSavedQuests()[Managers.Player.GetActiveWorld()][1, i]))
                        {
                            dataToSaveDisplay.GetComponent<Text>().text = string.Empty;
                        }
                        Managers.Player.DeleteQuest(i);
                        break;
                    case "Bounty Board":
                        // This split cuts at every comma, unlike the regex used on load, and
                        // compares the second part with the shown bounty name. The Length check
                        // avoids an index error on a save that has no comma. Only the five text
                        // fields are cleared; the picture and the poster's visibility stay as they
                        // are.
                        string[] savedBounty = Managers.Player.GetAllSavedBounties()[Managers.Player.GetActiveWorld()][1, i].Split(',');
                        if (savedBounty.Length > 1 && bountyNameText.GetComponent<Text>().text.Equals(savedBounty[1]))
                        {
                            bountyConditionText.GetComponent<Text>().text = string.Empty;
                            bountyNameText.GetComponent<Text>().text = string.Empty;
                            bountyWantedForText.GetComponent<Text>().text = string.Empty;
                            bountyDescriptionText.GetComponent<Text>().text = string.Empty;
                            bountyTurnInText.GetComponent<Text>().text = string.Empty;
                        }
                        Managers.Player.DeleteBounty(i);
                        break;
                    case "Establishment":
                        if (dataToSaveDisplay.GetComponent<Text>().text.Equals(Managers.Player.GetAllSavedEstablishments()[Managers.Player.GetActiveWorld()][1, i]))
                        {
                            dataToSaveDisplay.GetComponent<Text>().text = string.Empty;
                        }
                        Managers.Player.DeleteEstablishment(i);
                        break;
                    case "Town":
                        // Town deletion only removes the stored entry; no displayed town is
                        // cleared here.
                        Managers.Town.DeleteTown(i);
                        break;
                }
                CloseSaveOrLoadScreenButtonPressed();
            }
        }
    }

    /// <summary>
    /// Shows or hides specialDealButton; none of the save or load flows in this class use it.
    /// </summary>
    public void SetSpecialDealButtonActive(bool active)
    {
        specialDealButton.SetActive(active);
    }
}
