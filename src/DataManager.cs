/*
 * Saves and loads the app's data with BinaryFormatter into two files under
 * Application.persistentDataPath. game.dat holds long-lived data from the Player and Town managers
 * as a string-keyed dictionary. SaveGameState writes it, and LoadGameState, which Startup runs at
 * once, reads it back. tempGame.dat holds the current session's position, active world, active
 * bounty poster and active town from SaveCurrentState. LoadCurrentState restores that file over
 * several frames in a coroutine. Each loader must use the same keys, and cast to the same types,
 * as its saver stored.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;


public class DataManager : MonoBehaviour, IGameManager
{
	public ManagerStatus status { get; private set; }

	public string _filename { get; private set; }

	public string _tempFilename { get; private set; }

	public void Startup()
	{
		Debug.Log("Data manager starting...");

		// Both paths are built before the load call at the end of Startup, which reads _filename.
		_filename = Path.Combine(Application.persistentDataPath, "game.dat");
		_tempFilename = Path.Combine(Application.persistentDataPath, "tempGame.dat");

		status = ManagerStatus.Started;

		//Automatically load game if saved data
		LoadGameState();
	}

	public void SaveGameState()
	{
		// Each key here is read back under the same name by LoadGameState. Renaming or removing
		// one here without the matching change there makes that load throw KeyNotFoundException.
		var gameState = new Dictionary<string, object>();

		//Saving World Info for Worlds
		gameState.Add("worldNames", Managers.Player.GetWorlds());
		gameState.Add("settings", Managers.Player.GetSettings());
		gameState.Add("pantheons", Managers.Player.GetPantheons());

		//For already created worlds
		gameState.Add("activeWorlds", Managers.Player.GetWorldsAreActive());

		//For NPCs
		gameState.Add("npcs", Managers.Player.GetAllSavedNPCs());

		//For Merchants and Establishments
		gameState.Add("merchants", Managers.Player.GetAllSavedMerchants());
		gameState.Add("establishments", Managers.Player.GetAllSavedEstablishments());

		//For Quests and Bounties
		gameState.Add("quests", Managers.Player.GetAllSavedQuests());
		gameState.Add("bounties", Managers.Player.GetAllSavedBounties());

		//For Towns
		gameState.Add("townIcons", Managers.Town.GetAllSavedTownIcons());
		gameState.Add("townTiles", Managers.Town.GetAllSavedTownTiles());
		gameState.Add("townName", Managers.Town.GetAllSavedTownNames());
		gameState.Add("townInfo", Managers.Town.GetAllSavedTownInfo());

		//For Purchased Sheets of Stickers
		gameState.Add("purchasedMerchant", Managers.Player.GetPurchasedMerchant());
		gameState.Add("purchasedEnvironment", Managers.Player.GetPurchasedEnvironment());
		gameState.Add("purchasedEstablishment", Managers.Player.GetPurchasedEstablishment());
		gameState.Add("purchasedQuest", Managers.Player.GetPurchasedQuest());
		gameState.Add("purchasedBounty", Managers.Player.GetPurchasedBounty());
		gameState.Add("purchasedTown", Managers.Player.GetPurchasedTown());

		// File.Create replaces any earlier save at this path.
		FileStream file = File.Create(_filename);
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		binaryFormatter.Serialize(file, gameState);

		file.Close();
	}

	public void SaveCurrentState()
	{
		var gameCurrentstate = new Dictionary<string, object>();

		//For Active World
		gameCurrentstate.Add("activePosition", Managers.Player.GetCurrentPosition());
		gameCurrentstate.Add("activeWorld", Managers.Player.GetActiveWorld());

		//For Active Land
		gameCurrentstate.Add("activeData", Managers.Player.GetActiveData());

		gameCurrentstate.Add("activeBountyConditionText", Managers.Player.GetActiveBountyConditionText());
		gameCurrentstate.Add("activeBountyNameText", Managers.Player.GetActiveBountyNameText());
		gameCurrentstate.Add("activeBountyWantedForText", Managers.Player.GetActiveBountyWantedForText());
		gameCurrentstate.Add("activeBountyDescriptionText", Managers.Player.GetActiveBountyDescriptionText());
		gameCurrentstate.Add("activeBountyTurnInText", Managers.Player.GetActiveBountyTurnInText());
		// The portrait is stored as its pool name and index rather than a sprite; LoadStateDelay
		// rebuilds it through GetLoadedBountyPic.
		gameCurrentstate.Add("activeBountyRefType", Managers.BountyBoard.GetBountyRefType());
		gameCurrentstate.Add("activeBountyPicRef", Managers.BountyBoard.GetBountyPicRef());

		//For Active Town
		gameCurrentstate.Add("activeTownTiles", Managers.Town.GetTownTiles());
		gameCurrentstate.Add("activeTownIcons", Managers.Town.GetTownIcons());
		gameCurrentstate.Add("activeTownName", Managers.Town.GetTownName());
		gameCurrentstate.Add("activeTownInfo", Managers.Town.GetTownInfo());
		

		// Written to its own file, so saving session state never touches game.dat.
		FileStream file = File.Create(_tempFilename);
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		binaryFormatter.Serialize(file, gameCurrentstate);

		file.Close();
	}

	public void LoadGameState()
	{
		// Without a save file, the Player and Town managers keep the values they started with.
		if (!File.Exists(_filename))
		{
			Debug.Log("No saved game");
			return;
		}

		var formatter = new BinaryFormatter();
		Dictionary<string, object> gameState;
		// The file is closed whether or not it reads; one that cannot be read (cut short by a
		// crash while saving) is taken as no saved game, so the other managers still start.
		using (var stream = File.Open(_filename, FileMode.Open))
		{
			try
			{
				gameState = formatter.Deserialize(stream) as Dictionary<string, object>;
			}
			catch (SerializationException)
			{
				Debug.Log("Saved game could not be read");
				return;
			}
		}

		//For the World Info for Worlds
		Managers.Player.SetWorlds((string[])gameState["worldNames"]);
		// Each cast must match the runtime type SaveGameState stored; a mismatch throws
		// InvalidCastException. Only SerializationException is caught above, so that error is not
		// caught.
		Managers.Player.SetSettings((string[])gameState["settings"]);
		Managers.Player.SetPantheons((string[])gameState["pantheons"]);

		//For already created worlds
		Managers.Player.SetWorldsAreActive((bool[])gameState["activeWorlds"]);

		//For NPCS
		Managers.Player.SetAllSavedNPCs((string[][,])gameState["npcs"]);

		//For Merchants and Establishments
		Managers.Player.SetAllSavedMerchants((string[][,])gameState["merchants"]);
		Managers.Player.SetAllSavedEstablishments((string[][,])gameState["establishments"]);

		//For Quests and Bounties
		Managers.Player.SetAllSavedQuests((string[][,])gameState["quests"]);
		Managers.Player.SetAllSavedBounties((string[][,])gameState["bounties"]);

		//For Towns
		Managers.Town.SetAllSavedTownIcons((string[][][,])gameState["townIcons"]);
		Managers.Town.SetAllSavedTownTiles((string[][][,])gameState["townTiles"]);
		Managers.Town.SetAllSavedTownNames((string[][])gameState["townName"]);
		Managers.Town.SetAllSavedTownInfo((string[][])gameState["townInfo"]);

		//For Purchased Sheets of Stickers
		Managers.Player.SetPurchasedMerchant((bool)gameState["purchasedMerchant"]);
		Managers.Player.SetPurchasedEnvironment((bool)gameState["purchasedEnvironment"]);
		Managers.Player.SetPurchasedEstablishment((bool)gameState["purchasedEstablishment"]);
		Managers.Player.SetPurchasedQuest((bool)gameState["purchasedQuest"]);
		Managers.Player.SetPurchasedBounty((bool)gameState["purchasedBounty"]);
		Managers.Player.SetPurchasedTown((bool)gameState["purchasedTown"]);

		Debug.Log("Saved game loaded");
	}

	/// <summary>
	/// Returns at once; the restore itself runs in the coroutine during later frames.
	/// </summary>
	public void LoadCurrentState()
	{
		//Need delay so NON-Saved things don't hiccup before its time to load.
		StartCoroutine(LoadStateDelay());
	}

	//Delayed Loader (So the objects dont load too early or too late)
	IEnumerator LoadStateDelay()
	{
		// Waits one frame before looking at the file at all.
		yield return 0;

		if (!File.Exists(_tempFilename))
		{
			Debug.Log("No saved game");
			yield break;
		}
		else
		{
			var formatter = new BinaryFormatter();
			Dictionary<string, object> gameCurrentstate;
			// As in LoadGameState: the file is closed either way, and one that cannot be read
			// restores nothing.
			using (var stream = File.Open(_tempFilename, FileMode.Open))
			{
				try
				{
					gameCurrentstate = formatter.Deserialize(stream) as Dictionary<string, object>;
				}
				catch (SerializationException)
				{
					Debug.Log("Saved game could not be read");
					yield break;
				}
			}

			//For current active world
			Managers.Player.SetCurrentPosition((bool[])gameCurrentstate["activePosition"]);
			// Yields four more frames (i = 0, 1, 2, 3) after SetCurrentPosition. SetActiveWorld
			// and every setter after it therefore run at least five frames after LoadCurrentState
			// was called.
			for (int i = 0; i <= 3; i++)
            {
				yield return 0;
            }
			Managers.Player.SetActiveWorld((int)gameCurrentstate["activeWorld"]);

			//For current active land
			Managers.Player.SetActiveData((string)gameCurrentstate["activeData"]);

			Managers.Player.SetActiveBountyConditionText((string)gameCurrentstate["activeBountyConditionText"]);
			Managers.Player.SetActiveBountyNameText((string)gameCurrentstate["activeBountyNameText"]);
			Managers.Player.SetActiveBountyWantedForText((string)gameCurrentstate["activeBountyWantedForText"]);
			Managers.Player.SetActiveBountyDescriptionText((string)gameCurrentstate["activeBountyDescriptionText"]);
			Managers.Player.SetActiveBountyTurnInText((string)gameCurrentstate["activeBountyTurnInText"]);
			// Turns the saved type and index back into a sprite; an unknown type passes null to
			// the holder.
			Managers.Player.SetActiveBountyPicHolder((Managers.BountyBoard.GetLoadedBountyPic( (string)gameCurrentstate["activeBountyRefType"], (int)gameCurrentstate["activeBountyPicRef"])));

			//For current active town
			Managers.Town.SetTownTiles((string[,])gameCurrentstate["activeTownTiles"]);
			Managers.Town.SetTownIcons((string[,])gameCurrentstate["activeTownIcons"]);
			Managers.Town.SetTownName((string)gameCurrentstate["activeTownName"]);
			Managers.Town.SetTownInfo((string)gameCurrentstate["activeTownInfo"]);

			Debug.Log("Saved game loaded");
			yield break;
		}
	}
}
