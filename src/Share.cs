using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VoxelBusters.NativePlugins;

/// <summary>
/// Management for share button on the bounty board and town maps
/// </summary>
public class Share : MonoBehaviour {
    
    public GameObject townForegroundSource; // Source of the foreground destination
    public GameObject townForegroundDest; // Foreground Destination for the town image
    public GameObject bountyCamera; // Camera that takes the bounty screenshot
    public GameObject townCamera; // Camera that takes the town screenshot
    public GameObject townNameDisplay; // Text display for the town name

    private Texture2D townForeground; // Foreground image of the town

    /// <summary>
    /// On load
    /// </summary>
    void Awake() {
        bountyCamera.SetActive(false);
        townCamera.SetActive(false);
    }

    /// <summary>
    /// on pressing the share button on the town map
    /// </summary>
    public void OnMapShareButtonPress() {
        StartCoroutine(ShareMap());
    }

    /// <summary>
    /// on pressing the share button on the bounty board
    /// </summary>
    public void OnBountyShareButtonPress() {
        StartCoroutine(ShareBounty());
    }

    /// <summary>
    /// Displays the share options and adds the town map to it
    /// </summary>
    /// <returns>IEnumerator for the linear order to take the screenshot before doing the actual share process</returns>
    public IEnumerator ShareMap() {
        // Defers the capture by one frame so it runs outside the button's click handler.
        yield return null;

        townCamera.SetActive(true); // Activate the town camera
        Camera camera = townCamera.GetComponent<Camera>(); // Get the town camera component
        // A 1:1 aspect makes the projection square, and the capture below is square to match.
        camera.aspect = 1f; // Use a square aspect ratio
        // The capture scene shows the same town foreground as the screen; this must happen before
        // Render.
        townForegroundDest.GetComponent<Image>().sprite = townForegroundSource.GetComponent<Image>().sprite; // Sync foreground sprites
        int resWidth = camera.pixelWidth; // Get the resolution of the screenshot
        int resHeight = resWidth; // Square, as the aspect above
        // Sized to the camera's pixel width with a 24-bit depth buffer, so ReadPixels below
        // covers the whole texture.
        RenderTexture renderTexture = new RenderTexture(resWidth, resHeight, 24);
        camera.targetTexture = renderTexture; // Change the target texture
        Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.ARGB32, false);
        // Order matters: Render draws into targetTexture, and ReadPixels reads from
        // RenderTexture.active.
        camera.Render(); // Render the camera texture
        RenderTexture.active = renderTexture; // Activate the render texture from the camera
        screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0); // Take a screenshot of the entire texture
        // Both bindings are cleared before Destroy so no destroyed texture stays bound.
        camera.targetTexture = null; // Reset to the camera's normal target texture
        RenderTexture.active = null;
        Destroy(renderTexture);
        ShareSheet _shareSheet = new ShareSheet(); // Open a share sheet window
        _shareSheet.Text = "Map of " + townNameDisplay.GetComponent<Text>().text; // Pass in the display text
        _shareSheet.AttachImage(screenShot); // Pass in the screenshot
        NPBinding.UI.SetPopoverPoint(new Vector2(Screen.width / 2, Screen.height / 2));
        // FinishedSharing receives the result of the share.
        NPBinding.Sharing.ShowView(_shareSheet, FinishedSharing); // Show the share options
        // As for the bounty, the pixels are already in screenShot.
        townCamera.SetActive(false); // Deactivate the camera

    }

    /// <summary>
    /// Displays the share options and adds the bounty board to it
    /// </summary>
    /// <returns>IEnumerator for the linear order to take the screenshot before doing the actual share process</returns>
    public IEnumerator ShareBounty() {
        // Defers the capture by one frame so it runs outside the button's click handler.
        yield return null;

        bountyCamera.SetActive(true); // Activate the bounty camera
        Camera camera = bountyCamera.GetComponent<Camera>(); // get the bounty camera component
        int resWidth = camera.pixelWidth; // Get the resolution of the screenshot
        int resHeight = camera.pixelHeight; // Get the resolution of the screenshot
        // Sized to the camera's pixels so ReadPixels below covers the whole texture.
        RenderTexture renderTexture = new RenderTexture(resWidth, resHeight, 24);
        camera.targetTexture = renderTexture; // Change the target texture
        Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.ARGB32, false);
        // Order matters: Render draws into targetTexture, and ReadPixels reads from
        // RenderTexture.active.
        camera.Render(); // Render the camera texture
        RenderTexture.active = renderTexture; // Activate the render texture from the new camera
        screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0); // Take a screenshot of the entire texture
        camera.targetTexture = null; // Reset to the camera's normal target texture
        RenderTexture.active = null;
        Destroy(renderTexture);
        ShareSheet _shareSheet = new ShareSheet(); // Open a share sheet window
        // The share text comes from the bounty board manager, not from a UI text field.
        _shareSheet.Text = "Bounty for " + Managers.BountyBoard.GetFinalName(); // Pass in the display text
        _shareSheet.AttachImage(screenShot); // Pass in the screenshot
        NPBinding.UI.SetPopoverPoint(new Vector2(Screen.width / 2, Screen.height / 2));
        NPBinding.Sharing.ShowView(_shareSheet, FinishedSharing); // Show the share options
        // The pixels are already in screenShot, so the camera can be switched off once the sheet
        // is shown.
        bountyCamera.SetActive(false); // Deactivate the camera
    }

    /// <summary>
    /// Lets the user know the share is done
    /// </summary>
    /// <param name="_result">Debug log to let user know if the share process went through smoothly</param>
    private void FinishedSharing(eShareResult _result) {
        Debug.Log("Finished sharing");
        Debug.Log("Share Result = " + _result);
    }
}
