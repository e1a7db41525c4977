/*
 * Registers as a game manager that only logs and marks itself started.
 */
using UnityEngine;

public class EncounterManager : MonoBehaviour, IGameManager
{
	public ManagerStatus status { get; private set; }

	public void Startup()
	{
		Debug.Log("Encounter manager starting...");

		status = ManagerStatus.Started;
	}
}
