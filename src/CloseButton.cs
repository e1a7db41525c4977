/*
 * Hides the object assigned to disableObject whenever CloseUI is invoked.
 */
using UnityEngine;

public class CloseButton : MonoBehaviour
{
    public GameObject disableObject;

    public void CloseUI()
    {
        disableObject.SetActive(false);
    }
}
