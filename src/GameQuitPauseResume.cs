/*
 * Saves state when the app pauses, quits or this object is destroyed, and reloads it when the app
 * resumes.
 */
using UnityEngine;

public class GameQuitPauseResume : MonoBehaviour {

    void OnApplicationPause(bool pauseStatus)
    {
        if (pauseStatus)
        {
            Debug.Log("Paused");
            Managers.Data.SaveCurrentState();
        }
        else
        {
            Debug.Log("resumed");
            // Resuming reloads what the pause branch saved.
            Managers.Data.LoadCurrentState();
        }
    }

    void OnApplicationQuit()
    {
        Debug.Log("Application Exit");
        Managers.Data.SaveCurrentState();
    }

    void OnDestroy()
    {
        Debug.Log("Application Exit");
        Managers.Data.SaveCurrentState();
    }
}
