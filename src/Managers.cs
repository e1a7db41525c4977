/*
 * Gives the rest of the game one shared, scene-persistent access point to every game manager and
 * boots them together. Awake fills the static properties from components on the same object, then
 * starts a coroutine that calls Startup on each manager in list order, all within one frame. The
 * coroutine then polls once per frame, counting managers whose status is Started, until that count
 * equals the list size. A manager that never reports Started keeps the coroutine polling.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Unity adds these six components when this script is attached, so GetComponent in Awake finds
/// them.
/// </summary>
[RequireComponent(typeof (PlayerManager))]
[RequireComponent(typeof (TownManager))]
[RequireComponent(typeof (DataManager))]
[RequireComponent(typeof(NPCManager))]
[RequireComponent(typeof(MerchantManager))]
[RequireComponent(typeof(StructureManager))]

public class Managers : MonoBehaviour {

	public static PlayerManager Player { get; private set; }

	public static TownManager Town { get; private set; }

	public static DataManager Data { get; private set; }

    public static NPCManager NPC { get; private set; }

    public static MerchantManager Merchant { get; private set; }

    public static QuestManager Quest { get; private set; }

    public static BountyBoardManager BountyBoard { get; private set; }

    public static EnvironmentManager Environment { get; private set; }

    public static EstablishmentManager Establishment { get; private set; }

    public static StructureManager Structure { get; private set; }

    private List <IGameManager> _startSequence;

	void Awake() {
		DontDestroyOnLoad(gameObject);

		// The static properties are set here, so other scripts can use them only after this Awake
		// has run.
		Player = GetComponent<PlayerManager> ();
		Town = GetComponent<TownManager> ();
		Data = GetComponent<DataManager> ();
        NPC = GetComponent<NPCManager>();
        Merchant = GetComponent<MerchantManager>();
        Quest = GetComponent<QuestManager>();
        BountyBoard = GetComponent<BountyBoardManager>();
        Environment = GetComponent<EnvironmentManager>();
        Establishment = GetComponent<EstablishmentManager>();
        Structure = GetComponent<StructureManager>();

        // List order sets the order in which Startup is called.
        _startSequence = new List <IGameManager> ();
		_startSequence.Add (Player);
		_startSequence.Add (Town);
		_startSequence.Add (Data);
        _startSequence.Add(NPC);
        _startSequence.Add(Merchant);
        _startSequence.Add(Quest);
        _startSequence.Add(BountyBoard);
        _startSequence.Add(Environment);
        _startSequence.Add(Establishment);
        _startSequence.Add(Structure);

        StartCoroutine (StartupManagers());
	}

	private IEnumerator StartupManagers () {
		foreach (IGameManager manager in _startSequence) {
			manager.Startup ();
		}

		// Waiting one frame lets managers that finish later update their status before the first
		// count.
		yield return null;

		int numModules = _startSequence.Count;
		int numReady = 0;

		while (numReady < numModules) {
			int lastReady = numReady;
			// The count restarts from zero on every pass, so it reflects current statuses rather
			// than adding up across passes.
			numReady = 0;

			foreach (IGameManager manager in _startSequence) {
				if (manager.status == ManagerStatus.Started) {
					numReady++;
				}
			}
			// The log happens only when more managers are ready than on the previous pass; every
			// pass waits a frame.
			if (numReady > lastReady) {
				Debug.Log ("Progress: " + numReady + "/" + numModules);
			}
			yield return null;
		}
		Debug.Log ("All managers started up");
	}
}
