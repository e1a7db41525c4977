/*
 * Runs PartyManager and EncounterManager on bare GameObjects after Engine.Reset. It checks their
 * Started status and the party's add, delete and active-player rules.
 */
using UnityEngine;
using Xunit;

public class PartyManagerTests
{
    [Fact]
    public void AddDeleteAndActivePlayer()
    {
        Engine.Reset();
        PartyManager party = new GameObject("Party").AddComponent<PartyManager>();
        party.Startup();
        Assert.Equal(ManagerStatus.Started, party.status);

        party.AddNewPlayer();
        party.AddNewPlayer();
        // The first slot has no name, and added players are numbered from 2.
        Assert.Equal(new[] { null, "Player 2", "Player 3" }, System.Array.ConvertAll(party.GetParty(), p => p.playerName));

        party.SetActivePlayer(2);
        party.DeletePlayer(1);
        // Deleting index 1 shifts Player 3 down, and the active player follows it.
        Assert.Equal(new[] { null, "Player 3" }, System.Array.ConvertAll(party.GetParty(), p => p.playerName));
        Assert.Equal("Player 3", party.GetActivePlayer().playerName);

        // An index past the end drops the last player instead.
        party.DeletePlayer(5);
        Assert.Single(party.GetParty());

        EncounterManager encounters = new GameObject("Encounters").AddComponent<EncounterManager>();
        encounters.Startup();
        Assert.Equal(ManagerStatus.Started, encounters.status);
    }
}
