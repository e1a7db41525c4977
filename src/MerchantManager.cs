/*
 * Builds a randomized rich-text description of a merchant's shop for display. GenerateMerchant
 * rolls how many guards attend and asks the shared NPC manager to generate each guard and then the
 * merchant, reading each result right after generating it. It then rolls a bias and picks one
 * entry from each word table to assemble the description. The text is stored in a field that
 * GetMerchant returns, so GenerateMerchant must run first; before that, GetMerchant returns null.
 */
using UnityEngine;

public class MerchantManager : MonoBehaviour, IGameManager
{

    /// <summary>
    /// Holds only the most recent description; each GenerateMerchant call overwrites it.
    /// </summary>
    private string displayMerchant;

    private string[] itemConditionSold = new string[] { "Used", "New", "New and Used" };

    private string[] merchantType = new string[] { "Local Reseller", "Local Craftsman", "Local Wholesaler", "Importer of Foreign Goods", "Traveling Reseller", "Traveling Craftsmen", "Traveling Wholesaler", "Fence" };

    private string[] shopType = new string[] { "wooden stand", "wooden cart", "wagon", "wooden lean-to", "blanket", "wooden building", "stone building", "tent" };

    private string[] displayType = new string[] { "on tables", "on racks", "inside boxes", "behind glass", "inside cages", "not on display", "on the ground" };

    private string[] shopCondition = new string[] { "clean", "musty", "dirty", "messy", "perfectly aligned", "smelly", "dark", "noisy" };

    private string[] merchantBiasType = new string[] { "race", "social class", "gender", "locale", "occupation", "theological interests", "stature" };

    private string[] merchantDegreeOfBias = new string[] { "Slightly", "Inclined", "Moderately", "Significantly", "Greatly", "Immensely", "Exclusively" };

    private string[] merchantSignType = new string[] { "sign", "placard", "banner", "statue", "magical display", "flag" };

    private string[] merchantGoodsSold = new string[] { "jewelry", "paintings", "statues", "furniture", "weapons", "armor", "locks", "barrels", "boxes", "crates", "glassware", "kitchenware", "pots", "ships", "rugs", "carpets", "scabbards", "leather", "fish", "bread", "wagons",
    "soap", "incense", "perfume and cologne", "furs", "hats", "clothes", "purses", "cleans laundry", "messenger services (land)", "messenger services (sea)", "transport services (land)", "transport services (sea)", "chandeliers", "meats", "vegetables", "hay and straw", "horses", "oils", "wood", "herbs", "physician services", "clerical services", "maps", "barber services", "moneylender services", "stabling services",
    "assassination services", "protection services", "entertainment services", "magical items", "magical services", "teaching services", "milled grains", "gloves", "gems", "rope", "alcohol", "tools", "game sets", "musical instruments", "carts", "wagons", "containers", "alchemical", "ammunition", "arcane foci", "baskets", "blankets", "candles",
    "lanterns", "rope", "holy symbols", "holy water", "ink", "quills", "mirrors", "poisons", "potions", "robes", "animals (livestock)", "animals (pets)", "animals (guard)" };

    private string[] shopDoublesAs = new string[] { "Nothing", "A gambling den", "A safe house", "A stash for illegal goods", "A cult sanctuary", "The Thieves Guild", "The Assassin Guild", "A brothel", "An exclusive club", "A smuggling route", "A slave trade", "A secret entrance", "A menagerie", "A hermit's lair" };

    private string[] merchantEvent = new string[] {"There is a Clearance Sale",
    "There is a Going out of Business Sale",
    "There is an Open House",
    "Prices are Inflated",
    "Items are Out of Stock",
    "There are Superstition influenced Wares",
    "There is an Employee Missing",
    "The Employer is Missing",
    "There are Criminal Threats",
    "There is Criminal Extortion",
    "The Building is being Expanded upon",
    "There is an Expansion of Wares",
    "Robbed", "Vandalism", "Damaged Goods", "Hiring new Employees",
    "Free Samples", "Free Accessories" };

    /// <summary>
    /// Managers polls this value during startup.
    /// </summary>
    public ManagerStatus status { get; private set; }

    public void Startup()
    {
        Debug.Log("Merchant manager starting...");

        // Status becomes Started inside Startup itself, so this manager counts as ready on the
        // first polling pass.
        status = ManagerStatus.Started;
    }

    public void GenerateMerchant(string pantheonSelect, string typeNPC, string gameType, string typeRaceNPC, string typeGenderNPC)
    {
        string merchantGenerate;
        string merchantBiasGenerate;
        string degreeOfBiasMerchant;
        string biasInMerchantBiasString = " biased toward a person's ";
        string merchantGuardGenerate = string.Empty;
        int numberOfGuards = 0;
        // The integer overload of Random.Range excludes its upper bound and gives 0 to 99, so the
        // last branch covers 91 to 99 and the value 100 never occurs.
        int guardLevel = UnityEngine.Random.Range(0, 100);

        // Guard counts by roll: 0 to 40 gives none (41 percent), 41 to 70 gives one (30), 71 to 80
        // two (10), 81 to 90 three (10), and 91 to 99 four (9). For example, a roll of 75 yields
        // two guards.
        if (guardLevel <= 40)
        {
            numberOfGuards = 0;
        }
        else if (guardLevel > 40 && guardLevel <= 70)
        {
            numberOfGuards = 1;
        }
        else if (guardLevel > 70 && guardLevel <= 80)
        {
            numberOfGuards = 2;
        }
        else if (guardLevel > 80 && guardLevel <= 90)
        {
            numberOfGuards = 3;
        }
        else if (guardLevel > 90 && guardLevel <= 100)
        {
            numberOfGuards = 4;
        }

        if (numberOfGuards > 0)
        {
            for (int i = 1; i <= numberOfGuards; i++)
            {
                // Pantheon and setting come from the player's active world, while race and gender
                // come from the caller, so every guard shares them with the merchant.
                Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Guard", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), typeRaceNPC, typeGenderNPC);

                // GetNPC is read right after each GenerateNPC and before the next one, so each
                // entry takes the text from the call just before it. Guards are numbered from 1,
                // and each entry starts after a blank line.
                merchantGuardGenerate = merchantGuardGenerate + "\n\n" + "<color=black><b>Guard #" + i + ":" + "</b></color> " + Managers.NPC.GetNPC();
            }
        }

        Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Merchant", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), typeRaceNPC, typeGenderNPC);

        merchantGenerate = Managers.NPC.GetNPC();

        // Rolls from 0 to 50 (51 of the 100 values) give no bias. In that case the degree and the
        // joining phrase are emptied, so the bias line reads just None.
        int biasYesNo = Random.Range(0, 100);

        if (biasYesNo <= 50)
        {
            merchantBiasGenerate = "None";
            degreeOfBiasMerchant = string.Empty;
            biasInMerchantBiasString = string.Empty;
        }
        else
        {
            // Otherwise the bias line joins degree, phrase and type, for example "Greatly biased
            // toward a person's race".
            merchantBiasGenerate = merchantBiasType[Random.Range(0, merchantBiasType.Length)];

            degreeOfBiasMerchant = merchantDegreeOfBias[Random.Range(0, merchantDegreeOfBias.Length)];
        }

        // Each table index is drawn independently, so shop condition is drawn twice and the
        // outside and inside can differ. The color and bold tags are Unity rich text for the
        // labels, and any guard entries come at the end of the text.
        displayMerchant = "You see a " + shopCondition[Random.Range(0, shopCondition.Length)] + " " + shopType[Random.Range(0, shopType.Length)] + ". You can see the merchant sells " + merchantGoodsSold[Random.Range(0, merchantGoodsSold.Length)] + " by looking at the " + merchantSignType[Random.Range(0, merchantSignType.Length)] + " in front of the shop. The interior is " + shopCondition[Random.Range(0, shopCondition.Length)] + " and the merchandise is " + displayType[Random.Range(0, displayType.Length)] + ".  The merchant is a " + merchantGenerate + "\n\n" + "<color=black><b>" + "Type of Merchant:" + "</b></color> " + merchantType[Random.Range(0, merchantType.Length)] + "\n\n" + "<color=black><b>" + "Condition of Items Sold:" + "</b></color> " + itemConditionSold[Random.Range(0, itemConditionSold.Length)] + "\n\n" + "<color=black><b>" + "Merchant Bias:" + "</b></color> " + degreeOfBiasMerchant + biasInMerchantBiasString + merchantBiasGenerate + "\n\n" + "<color=black><b>" + "Shop Doubles as:" + "</b></color> " + shopDoublesAs[Random.Range(0, shopDoublesAs.Length)] + "\n\n" + "<color=black><b>" + "Merchant Event:" + "</b></color> " + merchantEvent[Random.Range(0, merchantEvent.Length)] + merchantGuardGenerate;
    }
    /// <summary>
    /// Returns the last stored description without generating a new one.
    /// </summary>
    public string GetMerchant()
    {
        return displayMerchant;
    }
}
