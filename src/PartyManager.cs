/*
 * Keeps the party as a Player array that is resized by copying into a new array, and tracks one
 * active player chosen by index. Startup seeds one default Player, and GetParty does the same
 * lazily if the array is still null.
 */
using UnityEngine;

public class PartyManager : MonoBehaviour, IGameManager {

    public ManagerStatus status { get; private set; }

    public Player[] party { get; private set; }
    public Player activePlayer { get; private set; }


    public void Startup()
    {
        party = new Player[1];
        party[0] = new Player();

        Debug.Log("Party manager starting...");
        status = ManagerStatus.Started;
    }

    public Player[] GetParty()
    {
        if (party == null)
        {
            party = new Player[1];
            party[0] = new Player();
            return party;
        }
        else
        {
            return party;
        }       
    }

    public void SetParty(Player[] partyTemp)
    {
        party = partyTemp;
    }

    public void AddNewPlayer() {
        Player[] tempParty = party;

        party = new Player[tempParty.Length + 1];
        for (int i = 0; i < tempParty.Length; i++)
        {
            party[i] = tempParty[i];
        }
        // The name comes from the new length, so adding to a two-player party gives "Player 3".
        party[party.Length - 1] = new Player();
        party[party.Length - 1].playerName = "Player " + party.Length;
    }

    public void DeletePlayer(int playerNumber)
    {
        int playerCount = 0;

        Player[] tempParty = party;
        // An empty party makes this length -1, which throws; if playerNumber is out of range, no
        // index is skipped and the playerCount guard drops the last player.
        party = new Player[tempParty.Length - 1];
        for (int i = 0; i < tempParty.Length; i++)
        {
            if (i != playerNumber && playerCount < party.Length)
            {
                party[playerCount] = tempParty[i];
                playerCount = playerCount + 1;
            }
        }
    }

    public void SetActivePlayer(int activePlayerNumber)
    {
        // Indexes the current array, so an index taken before an add or delete may now select a
        // different player.
        activePlayer = party[activePlayerNumber];
    }

    public Player GetActivePlayer()
    {
        return(activePlayer);
    }

}
