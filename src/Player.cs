/// <summary>
/// One member of the party kept by PartyManager.
/// </summary>
public class Player
{
    public string playerName;
}
