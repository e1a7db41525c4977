using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Management for the townMap in the Town State.
/// Handles:
/// - popup for the town map instructions
/// - clicking on a town map tile to display the tile name
/// - highlighting and focusing on a town location
/// </summary>
public class TownInformationPopup : MonoBehaviour {
    public GameObject townInformationPopup; // Town Map informational popup
    public GameObject townTileInformationText; // Town Map tile information text object
    public GameObject mainCamera; // Main Camera for the game
    public GameObject generateButton; // Generate Button for the Town State
    public GameObject customTownPopup; // Custom town popup for the Town State
    public GameObject townBackgroundMap; // Town background image
    public GameObject townSearchOverlay; // Town Search Overlay (highlighting)
    public GameObject searchInputField; // Search input field for search overlays
    public GameObject townContent; // The content in the town for the town map
    public GameObject townMapDisplay; // Town map GameObject
    public Texture2D hightlight1x1Icon; // Highlight texture for a 1x1 location
    public Texture2D hightlight2x2Icon; // Highlight texture for a 2x2 location
    public Texture2D hightlight3x3Icon; // Highlight texture for a 3x3 location
    private Sprite searchResultSprite; // Overlay sprite of the last search, destroyed by the next

    /// <summary>
    /// Responsible for Toggle on and off of the town information popup
    /// bound to TownInformationPopup::buttonToggleTownInformationPopup
    /// </summary>
    public void OnTownInformationButtonPressed() {
        // Activate the popup if it is not active, or vice versa
        if (townInformationPopup.activeSelf) {
            townInformationPopup.SetActive(false);
        }
        else {
            townInformationPopup.SetActive(true);
        }
    }

    /// <summary>
    /// Responsible for closing the town border popup (via x button at top right of popup)
    /// bound to TownInformationPopup::buttonCloseTownInformationClick
    /// </summary>
    public void OnTownInformationPopupCloseButtonPressed() {
        townInformationPopup.SetActive(false);
    }

    /// <summary>
    /// Responsible for closing the Custom Town Popup Box
    /// bound to TownInformationPopup::buttonCustomTownClose
    /// </summary>
    public void OnCustomTownPopupCloseButtonPressed() {
        // Closing the custom town popup brings the Generate button back.
        generateButton.SetActive(true);
        customTownPopup.SetActive(false);
    }

    /// <summary>
    /// Responsible for determining the clicked town tile from the town map
    /// bound to TownInformationPopup::buttonTownTile
    /// </summary>
    public void OnTownTileButtonPress() {
        // Convert click position to canvas pos
        Vector2 posToCanvasPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
        // Converts the screen point into local coordinates of the background map and writes them
        // back into posToCanvasPos.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(townBackgroundMap.GetComponent<RectTransform>(), posToCanvasPos, mainCamera.GetComponent<Camera>(), out posToCanvasPos);

        // Find the tilePos based on canvas pos
        int tilePosX = (int)(posToCanvasPos.x / (townBackgroundMap.GetComponent<RectTransform>().rect.width / Managers.Town.GetTownTiles().GetLength(0)));
        // Local position divided by tile size. With a rect width of 640 and 20 columns a tile is
        // 32 wide, so x = 100 gives column 3. The int cast truncates toward zero.
        int tilePosY = (int)(posToCanvasPos.y / (townBackgroundMap.GetComponent<RectTransform>().rect.height / Managers.Town.GetTownTiles().GetLength(1)));

        // Display the town tile
        townTileInformationText.GetComponent<Text>().text = Managers.Town.GetTownTile(tilePosY, tilePosX);
    }

    /// <summary>
    /// Performs a search function to highlight and center the map to a selected town location
    /// </summary>
    public void TownSearchFunction() {
        // Get the text from the input string
        string inputted = searchInputField.GetComponent<InputField>().text.ToLower();
        // Set once the map has been centred on the first match
        bool mapCentred = false;
        // Highlight texture to display overlay
        Texture2D highlightIcon = null;
        // The resulting search as an overlay texture
        Texture2D searchResult = new Texture2D(Managers.Town.GetTownTiles().GetLength(0) * 32, Managers.Town.GetTownTiles().GetLength(1) * 32, TextureFormat.RGBA32, false);
        // Clear tiles
        Color32 resetColor = new Color32(255, 255, 255, 0);
        // Every pixel is set to transparent white, so tiles without a match stay see-through.
        Color32[] resetColorBlock = searchResult.GetPixels32();
        for (int x = 0; x < resetColorBlock.Length; x++) {
            resetColorBlock[x] = resetColor;
        }
        // Set the clear texture
        searchResult.SetPixels32(resetColorBlock);
        searchResult.Apply();
        // The cleared sprite is assigned before the search, so an empty search just leaves a blank
        // overlay. The sprite shares searchResult, so later writes to the texture show once it is
        // applied. The last search's sprite and texture go.
        if (searchResultSprite != null) { Destroy(searchResultSprite.texture); Destroy(searchResultSprite); }
        townSearchOverlay.GetComponent<Image>().sprite = searchResultSprite = Sprite.Create(searchResult, new Rect(0, 0, searchResult.width, searchResult.height), new Vector2(0.5f, 0.5f));

        // If the search bar is not empty, perform the highlight
        if (!inputted.Equals(string.Empty)) {
            // for each tile in the town
            for (int x = 0; x < Managers.Town.GetTownTiles().GetLength(0); x++) {
                // The overlay has 32 px per tile: 20×15 tiles give a 640×480 texture. Matching is
                // case-insensitive because both sides are lowercased.
                for (int y = 0; y < Managers.Town.GetTownTiles().GetLength(1); y++) {
                    // if the location matches
                    if (Managers.Town.GetTownTile(x, y).ToLower().Contains(inputted)) {
                        // First time set the map to the location and apply the correct highlight
                        if (!mapCentred) {
                            // locations of the x, y pos on map
                            float mapPosY = 0.0f;
                            float mapPosX = 0.0f;
                            if (Managers.Town.GetTownIcon(x, y).Contains("3x3")) {
                                // Centre of the icon in tiles, mapped onto the ScrollRect's 0–1
                                // range. A 3x3 icon at x = 4 with 20 rows gives (4 + 1.5) / 19 ≈
                                // 0.29. Only the first match moves the map.
                                mapPosY = ((float)x + 1.5f) / ((float)Managers.Town.GetTownTiles().GetLength(0) - 1);
                                mapPosX = ((float)y + 1.5f) / ((float)Managers.Town.GetTownTiles().GetLength(1) - 1);
                            }
                            else if (Managers.Town.GetTownIcon(x, y).Contains("2x2")) {
                                mapPosY = ((float)x + 1) / ((float)Managers.Town.GetTownTiles().GetLength(0) - 1);
                                mapPosX = ((float)y + 1) / ((float)Managers.Town.GetTownTiles().GetLength(1) - 1);
                            }
                            else {
                                mapPosY = ((float)x + 0.5f) / ((float)Managers.Town.GetTownTiles().GetLength(0) - 1);
                                mapPosX = ((float)y + 0.5f) / ((float)Managers.Town.GetTownTiles().GetLength(1) - 1);
                            }
                            // Set Map to icon's pos
                            townMapDisplay.GetComponent<ScrollRect>().normalizedPosition = new Vector2(mapPosX, mapPosY);
                            // Make sure we dont need to go to that spot twice!
                            mapCentred = true;
                        }
                        // check for highlight based on location
                        if (Managers.Town.GetTownIcon(x, y).Equals("blank")) {
                            // "blank" tiles can match the text but are never highlighted.
                            highlightIcon = null;
                        } 
                        else if (Managers.Town.GetTownIcon(x, y).Contains("3x3")) {
                            highlightIcon = hightlight3x3Icon;
                        }
                        else if (Managers.Town.GetTownIcon(x, y).Contains("2x2")) {
                            highlightIcon = hightlight2x2Icon;
                        }
                        else {
                            highlightIcon = hightlight1x1Icon;
                        }
                    }
                    // if not, clear
                    else {
                        // A non-matching tile has to reset the icon, or the previous tile's icon
                        // would be drawn here.
                        highlightIcon = null;
                    }

                    // draw on surface with the new texture
                    if (highlightIcon != null) {
                        // Copies the icon at its own size from the tile's corner. The block must
                        // stay inside the texture.
                        searchResult.SetPixels32(y * 32, x * 32, highlightIcon.width, highlightIcon.height, highlightIcon.GetPixels32());
                    }
                }
            }
            // apply search result texture
            searchResult.Apply(false);

            // Apply changes on object after setting the texture
            townSearchOverlay.GetComponent<RectTransform>().localRotation = Quaternion.identity;
            // The overlay is drawn Simple with zero offsets and sits at the origin, so its 32 px
            // tiles line up with the map.
            townSearchOverlay.GetComponent<Image>().type = Image.Type.Simple;
            townSearchOverlay.GetComponent<RectTransform>().offsetMax = new Vector2(0, 0);
            townSearchOverlay.GetComponent<RectTransform>().offsetMin = new Vector2(0, 0);
            townSearchOverlay.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
        }
    }
}
