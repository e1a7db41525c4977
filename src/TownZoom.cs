using UnityEngine;

/// <summary>
/// Calculates the town zoom in for pinching
/// </summary>
public class TownZoom : MonoBehaviour {
    /// <summary>
    /// Scale changes by zoom × zoomSpeed per frame.
    /// </summary>
    public float zoomSpeed = 1f; // Multiplier applied to the pinch zoom
	
    /// <summary>
    /// Updates either each frame or upon pinching in to zoom
    /// </summary>
	void Update () {
        // If the touch count is pinching
        if (Input.touchCount == 2) {
            // Get the zeroth and first finger
            Touch touchZero = Input.GetTouch(0);
            // Only exactly two touches zoom. One finger or three or more do nothing.
            Touch touchOne = Input.GetTouch(1);

            // Calculate zoom between the last frame and the current frame
            Vector2 lastFrameTouchZeroPos = touchZero.position - touchZero.deltaPosition;
            Vector2 lastFrameTouchOnePos = touchOne.position - touchOne.deltaPosition;
            float lastFrameMagnitude = (lastFrameTouchZeroPos - lastFrameTouchOnePos).magnitude; // Distance between fingers last frame
            float currentFrameMagnitude = (touchZero.position - touchOne.position).magnitude;
            // Positive when the fingers move together this frame.
            float zoom = lastFrameMagnitude - currentFrameMagnitude;

            // Transform zoom from distance measurement
            zoom = zoom / 120;
            // Invert since pinching in raises the zoom
            zoom = zoom * -1;

            // Perform zoom and set to max/min where needed
            Vector3 scale = gameObject.transform.localScale;
            scale.x = scale.x + (zoom * zoomSpeed);
            // Each axis is clamped to 0.2–2.5 on its own. Both get the same delta, so they stay
            // equal if they start equal.
            scale.x = Mathf.Clamp(scale.x, 0.2f, 2.5f);
            scale.y = scale.y + (zoom * zoomSpeed);
            scale.y = Mathf.Clamp(scale.y, 0.2f, 2.5f);
            // set the scale
            gameObject.transform.localScale = scale;
        }
	}
}
