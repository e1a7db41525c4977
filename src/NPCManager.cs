using UnityEngine;

/// <summary>
/// Builds one random character per GenerateNPC call and keeps it as the current character. Every
/// getter reads that character until the next GenerateNPC call replaces it, so callers that need
/// several characters must read each one straight after generating it.
/// </summary>
public class NPCManager : MonoBehaviour, IGameManager
{
    private string npcGender;
    private string npcRace;
    private string npcFirstName;
    private string npcLastName;
    private string npcOccupation;
    private string npcAlignment;
    private string npcDeity;
    private string npcPhysicalTrait;
    private string npcOriginallyFrom;

    /// <summary>
    /// The race labels "Random" draws from, in the order of the custom panels' race toggles.
    /// </summary>
    private string[] standardRaces = new string[] { "Human", "Half-Elf", "Half-Orc", "High Elf", "Wood Elf", "Dark Elf", "Hill Dwarf", "Mountain Dwarf", "Rock Gnome", "Forest Gnome", "Stout Halfling", "Light-Foot Halfling", "Tiefling", "Dragonborn" };

    /// <summary>
    /// The same fourteen races as SelectWorld labels them in a Dragonlance world. "Random" draws
    /// from this list there, so a random character matches the labels the player sees.
    /// </summary>
    private string[] dragonlanceRaces = new string[] { "Human", "Half-Elf", "Half-Orc", "High Elf", "Wood Elf", "Dark Elf", "Gully Dwarf", "Mountain Dwarf", "Rock Gnome", "Forest Gnome", "Stout Kender", "Light-Foot Kender", "Tiefling", "Dragonborn" };

    private string[] genders = new string[] { "Male", "Female" };

    /// <summary>
    /// The first word is Lawful, Neutral or Chaotic and the second Good, Neutral or Evil, the exact
    /// words PlayerManager.GetDiety expects.
    /// </summary>
    private string[] alignmentFirst = new string[] { "Lawful", "Neutral", "Chaotic" };
    private string[] alignmentSecond = new string[] { "Good", "Neutral", "Evil" };

    /// <summary>
    /// Occupations for a "Random" role, lower case and free of spaces at either end, so
    /// GetNPCOccupation can put an article in front of them inside a sentence.
    /// </summary>
    private string[] occupations = new string[] { "blacksmith", "baker", "butcher", "carpenter", "farmer", "fisher", "hunter", "miner", "mason", "weaver", "tailor", "cobbler", "scribe", "alchemist", "herbalist", "apothecary", "jeweler", "sailor", "priest", "minstrel", "stablehand", "innkeeper", "cartographer", "soldier", "beggar" };

    /// <summary>
    /// Each trait reads after "with ", as in "Male Half-Orc with a crooked nose". None mentions
    /// hair or a gendered pronoun, so every trait suits every race and gender.
    /// </summary>
    private string[] physicalTraits = new string[] { "a scar across the left cheek", "a crooked nose", "a missing front tooth", "mismatched eyes", "an eyepatch", "a pronounced limp", "a missing finger on the right hand", "a burn mark on one hand", "a serpent tattoo on the neck", "ink-stained fingers", "a nervous twitch", "a booming laugh", "a raspy voice", "several gold teeth", "a permanent squint", "unusually long fingers", "a heavy gold earring", "a notched ear", "a stooped back", "a piercing stare" };

    private string[] humanMaleNames = new string[] { "Aldric", "Bram", "Corwin", "Edmund", "Garrick", "Hollis", "Matthias", "Roland", "Tobin", "Wendel" };
    private string[] humanFemaleNames = new string[] { "Adela", "Cecily", "Edith", "Greta", "Isolde", "Marian", "Rosalind", "Tamsin", "Wynne", "Beatrix" };
    private string[] humanLastNames = new string[] { "Ashford", "Blackwood", "Cooper", "Fairweather", "Hale", "Marsh", "Thornton", "Whitlock", "Greaves", "Mercer" };

    private string[] halfElfMaleNames = new string[] { "Caelan", "Dorian", "Faelan", "Lorcan", "Renwick", "Sorrel", "Theron", "Evander" };
    private string[] halfElfFemaleNames = new string[] { "Elowen", "Ilyra", "Maelis", "Nerys", "Seren", "Talia", "Vianne", "Corinne" };
    private string[] halfElfLastNames = new string[] { "Brightwater", "Dawnmere", "Fallowmere", "Greenbough", "Larkspur", "Silverbrook", "Windholt", "Ravensong" };

    private string[] halfOrcMaleNames = new string[] { "Brugg", "Dorn", "Grask", "Hurn", "Krag", "Murdak", "Rusk", "Thokk" };
    private string[] halfOrcFemaleNames = new string[] { "Agra", "Brusha", "Ghora", "Kesh", "Morna", "Ruka", "Yevra", "Drusa" };
    private string[] halfOrcLastNames = new string[] { "Bonecleaver", "Grimtusk", "Ironjaw", "Redmaw", "Skullsplitter", "Stonehide", "Tuskbreaker", "Ashfist" };

    private string[] highElfMaleNames = new string[] { "Caladrel", "Elorin", "Faerion", "Ithilan", "Sarethil", "Thalorien", "Ylandor", "Aurelion" };
    private string[] highElfFemaleNames = new string[] { "Aelithra", "Celestine", "Ilaria", "Lysandra", "Nimriel", "Saelwyn", "Thessaly", "Vaelora" };
    private string[] highElfLastNames = new string[] { "Amberleaf", "Lightwhisper", "Moonshadow", "Starfall", "Sunweaver", "Silverspire", "Evenglow", "Dawnpetal" };

    private string[] woodElfMaleNames = new string[] { "Arven", "Briar", "Faolin", "Hawthorn", "Oakley", "Sylvan", "Tamsel", "Corrick" };
    private string[] woodElfFemaleNames = new string[] { "Ashling", "Fenna", "Ivy", "Linnea", "Maeve", "Rowan", "Sorcha", "Willa" };
    private string[] woodElfLastNames = new string[] { "Ferngrove", "Mossbrook", "Oakenshade", "Thornwood", "Leafrunner", "Deerstep", "Hollowpine", "Birchwhisper" };

    private string[] darkElfMaleNames = new string[] { "Dravyn", "Ilzarr", "Kelvrith", "Malzar", "Nyzirr", "Ryzzen", "Szoran", "Vorlath" };
    private string[] darkElfFemaleNames = new string[] { "Chessarra", "Lirzane", "Myrzith", "Nathrae", "Quavira", "Shyndra", "Vyrra", "Zesstra" };
    private string[] darkElfLastNames = new string[] { "Duskweaver", "Shadowvein", "Nightwhisper", "Venomspire", "Blackspindle", "Umberfang", "Gloomveil", "Spiderkiss" };

    private string[] hillDwarfMaleNames = new string[] { "Balgrim", "Dolgar", "Haldor", "Korbin", "Torvald", "Brom", "Gundar", "Osric" };
    private string[] hillDwarfFemaleNames = new string[] { "Bryndis", "Dagna", "Helga", "Ingra", "Marda", "Runa", "Sigrid", "Thora" };
    private string[] hillDwarfLastNames = new string[] { "Alebrewer", "Copperkettle", "Hearthstone", "Ironhill", "Oakbarrel", "Stonemantle", "Goldvein", "Brewhammer" };

    private string[] mountainDwarfMaleNames = new string[] { "Bardur", "Durgan", "Grimnar", "Khazrik", "Morgrim", "Thorgar", "Varik", "Yorund" };
    private string[] mountainDwarfFemaleNames = new string[] { "Brunhild", "Dorna", "Grenda", "Hilde", "Karga", "Torhild", "Eldra", "Ragna" };
    private string[] mountainDwarfLastNames = new string[] { "Anvilborn", "Deepdelver", "Forgefire", "Granitebeard", "Ironfist", "Steelbreaker", "Runecarver", "Stonecleft" };

    private string[] gullyDwarfMaleNames = new string[] { "Blot", "Grub", "Mug", "Plonk", "Rag", "Snub" };
    private string[] gullyDwarfFemaleNames = new string[] { "Bunk", "Muck", "Plip", "Sloo", "Dreg", "Fubba" };
    private string[] gullyDwarfLastNames = new string[] { "Mudfoot", "Ratcatcher", "Scrapheap", "Puddlemuck", "Drainhollow", "Cinderheap" };

    private string[] rockGnomeMaleNames = new string[] { "Bimwick", "Fizzlo", "Gadwin", "Pockle", "Quillon", "Tinkwell", "Wobbin", "Nixby" };
    private string[] rockGnomeFemaleNames = new string[] { "Blixie", "Dottsy", "Fennela", "Lilli", "Nibsy", "Pipette", "Tissa", "Wizzra" };
    private string[] rockGnomeLastNames = new string[] { "Gearwhistle", "Sprocketbottom", "Copperspring", "Fizzlebang", "Tinkerton", "Brassnozzle", "Geargrind", "Boltwhirl" };

    private string[] forestGnomeMaleNames = new string[] { "Alder", "Fernick", "Hobbin", "Mossle", "Pipkin", "Tumble", "Wendle", "Burdock" };
    private string[] forestGnomeFemaleNames = new string[] { "Acorna", "Bryony", "Clover", "Dewdrop", "Fennel", "Hazel", "Pansy", "Tansy" };
    private string[] forestGnomeLastNames = new string[] { "Burrowfield", "Dewleaf", "Toadstool", "Hollowroot", "Nettlebrook", "Acornhat", "Thistledown", "Fernwhistle" };

    private string[] stoutHalflingMaleNames = new string[] { "Barnaby", "Cobble", "Dunstan", "Jasper", "Milo", "Percival", "Tobias", "Wilbur" };
    private string[] stoutHalflingFemaleNames = new string[] { "Daisy", "Hettie", "Marigold", "Nell", "Poppy", "Rosie", "Tilly", "Violet" };
    private string[] stoutHalflingLastNames = new string[] { "Barleycorn", "Puddlefoot", "Applebottom", "Kettlewhistle", "Bramblehill", "Mossbank", "Butterby", "Oakhearth" };

    private string[] lightFootHalflingMaleNames = new string[] { "Alby", "Dodge", "Finnick", "Lark", "Nim", "Pip", "Quincy", "Rollo" };
    private string[] lightFootHalflingFemaleNames = new string[] { "Bree", "Callie", "Juniper", "Lottie", "Mirabel", "Nettie", "Pearl", "Wren" };
    private string[] lightFootHalflingLastNames = new string[] { "Quickstep", "Swiftbrook", "Windwhistle", "Reedwalker", "Farwander", "Tumbleweed", "Skipstone", "Meadowlark" };

    /// <summary>
    /// Shared by Stout Kender and Light-Foot Kender.
    /// </summary>
    private string[] kenderMaleNames = new string[] { "Jinx", "Nibbin", "Rimble", "Wickle", "Scamp", "Fidget", "Brisk", "Tolly" };
    private string[] kenderFemaleNames = new string[] { "Dabble", "Flicka", "Jessa", "Minxie", "Pirra", "Sprig", "Tizzy", "Zinnia" };
    private string[] kenderLastNames = new string[] { "Nimblefingers", "Quickpouch", "Trailwhistle", "Lockpeek", "Fartraveler", "Brightbuckle", "Wanderfoot", "Pouchfull" };

    private string[] tieflingMaleNames = new string[] { "Akzar", "Baelith", "Kazrek", "Malrik", "Orzan", "Skarn", "Valzeth", "Zerath" };
    private string[] tieflingFemaleNames = new string[] { "Azira", "Carnessa", "Ilsira", "Lilvex", "Morwyn", "Nyxara", "Seraphine", "Vashti" };
    private string[] tieflingLastNames = new string[] { "Ashbourne", "Cindervale", "Emberlyn", "Grimsbane", "Duskmantle", "Sablethorn", "Vexmoor", "Brimstone" };

    private string[] dragonbornMaleNames = new string[] { "Draxos", "Ghesrak", "Kaltherax", "Rhazgar", "Sorvath", "Tarkhan", "Vorrim", "Zyrak" };
    private string[] dragonbornFemaleNames = new string[] { "Akrissa", "Ithra", "Kavessa", "Nalara", "Sorhya", "Thessra", "Vyxia", "Zarrith" };
    private string[] dragonbornLastNames = new string[] { "Vharrinar", "Kethrazul", "Ostrakai", "Drathmaar", "Yrselkor", "Balthrazz", "Tuvarrok", "Mezzarith" };

    /// <summary>
    /// Startup sets this right away, because the manager needs no loading.
    /// </summary>
    public ManagerStatus status { get; private set; }

    public void Startup()
    {
        Debug.Log("NPC manager starting...");

        status = ManagerStatus.Started;
    }

    /// <summary>
    /// Replaces the current character. race is "Random" or a race toggle label, gender is "Random",
    /// "Male" or "Female", and typeNPC is "Random", "Guard", "Merchant", "Barkeep", "Bouncer" or
    /// "Clean" (barmaid). An unknown race label is kept as given and uses the human names; an
    /// unknown gender or role counts as "Random". The deity and home region come from the active
    /// world through PlayerManager and are drawn here, so repeated reads give the same text.
    /// </summary>
    public void GenerateNPC(string pantheon, string typeNPC, string setting, string race, string gender)
    {
        // Gender
        if ("Male".Equals(gender) || "Female".Equals(gender))
        {
            npcGender = gender;
        }
        else
        {
            npcGender = genders[UnityEngine.Random.Range(0, genders.Length)];
        }

        // Race. In a Dragonlance world the random pick uses that world's labels.
        if (string.IsNullOrEmpty(race) || race.Equals("Random"))
        {
            if ("Dragonlance".Equals(setting))
            {
                npcRace = dragonlanceRaces[UnityEngine.Random.Range(0, dragonlanceRaces.Length)];
            }
            else
            {
                npcRace = standardRaces[UnityEngine.Random.Range(0, standardRaces.Length)];
            }
        }
        else
        {
            npcRace = race;
        }

        // Name. First and last names hold no spaces, so the full name has exactly one.
        string[] firstNames;
        string[] lastNames;
        GetNameTables(npcRace, npcGender, out firstNames, out lastNames);
        npcFirstName = firstNames[UnityEngine.Random.Range(0, firstNames.Length)];
        npcLastName = lastNames[UnityEngine.Random.Range(0, lastNames.Length)];

        // Occupation, from the role the caller gives.
        switch (typeNPC)
        {
            case "Guard":
                npcOccupation = "guard";
                break;
            case "Merchant":
                npcOccupation = "merchant";
                break;
            case "Barkeep":
                npcOccupation = "barkeep";
                break;
            case "Bouncer":
                npcOccupation = "bouncer";
                break;
            case "Clean":
                npcOccupation = npcGender.Equals("Male") ? "barman" : "barmaid";
                break;
            default:
                npcOccupation = occupations[UnityEngine.Random.Range(0, occupations.Length)];
                break;
        }

        // Alignment and deity. GetDiety reads the active world's pantheon itself. A Custom
        // pantheon has no deity lists, so no deity is given there.
        string firstAlignment = alignmentFirst[UnityEngine.Random.Range(0, alignmentFirst.Length)];
        string secondAlignment = alignmentSecond[UnityEngine.Random.Range(0, alignmentSecond.Length)];

        if (firstAlignment.Equals("Neutral") && secondAlignment.Equals("Neutral"))
        {
            npcAlignment = "Neutral";
        }
        else
        {
            npcAlignment = firstAlignment + " " + secondAlignment;
        }

        if ("Custom".Equals(pantheon))
        {
            npcDeity = string.Empty;
        }
        else
        {
            npcDeity = Managers.Player.GetDiety(firstAlignment, secondAlignment);
        }

        npcPhysicalTrait = physicalTraits[UnityEngine.Random.Range(0, physicalTraits.Length)];

        // This already begins with its own line breaks and label, or is empty for a Custom setting.
        npcOriginallyFrom = Managers.Player.GetOriginallyFromLocation();
    }

    /// <summary>
    /// The whole description of the current character, e.g. "Male Half-Orc named Grask Ironjaw."
    /// followed by the Occupation, Alignment, Deity, Physical Trait and Originally From sections.
    /// Callers put it after text such as "The merchant is a " or "Guard #1: ".
    /// </summary>
    public string GetNPC()
    {
        EnsureNPC();

        string deityLine = string.Empty;

        if (npcDeity.Length > 0)
        {
            deityLine = "\n\n<color=black><b>Deity:</b></color> " + npcDeity;
        }

        return npcGender + " " + npcRace + " named " + GetNPCName() + "." + "\n\n<color=black><b>Occupation:</b></color> " + Capitalize(npcOccupation) + "\n\n<color=black><b>Alignment:</b></color> " + npcAlignment + deityLine + "\n\n<color=black><b>Physical Trait:</b></color> " + Capitalize(npcPhysicalTrait) + npcOriginallyFrom;
    }

    /// <summary>
    /// First and last name with a single space between them.
    /// </summary>
    public string GetNPCName()
    {
        EnsureNPC();

        return npcFirstName + " " + npcLastName;
    }

    /// <summary>
    /// "Male" or "Female".
    /// </summary>
    public string GetNPCGender()
    {
        EnsureNPC();

        return npcGender;
    }

    /// <summary>
    /// The race label as chosen, e.g. "Half-Orc" or "Stout Kender".
    /// </summary>
    public string GetNPCRace()
    {
        EnsureNPC();

        return npcRace;
    }

    /// <summary>
    /// A lower-case phrase that reads after "with ", e.g. "a crooked nose".
    /// </summary>
    public string GetNPCPhysicalTrait()
    {
        EnsureNPC();

        return npcPhysicalTrait;
    }

    /// <summary>
    /// The occupation set off by commas for use right after a name, e.g. ", a blacksmith," or
    /// ", an alchemist,".
    /// </summary>
    public string GetNPCOccupation()
    {
        EnsureNPC();

        return ", " + GetArticle(npcOccupation) + " " + npcOccupation + ",";
    }

    /// <summary>
    /// Some callers read a name without generating a character first. Before the first GenerateNPC
    /// call there is none, so a random one for the active world is made here.
    /// </summary>
    private void EnsureNPC()
    {
        if (npcFirstName == null)
        {
            GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random");
        }
    }

    /// <summary>
    /// The kender labels share one table, and a label outside the known races uses the human one.
    /// </summary>
    private void GetNameTables(string race, string gender, out string[] firstNames, out string[] lastNames)
    {
        string[] maleNames;
        string[] femaleNames;

        switch (race)
        {
            case "Half-Elf":
                maleNames = halfElfMaleNames;
                femaleNames = halfElfFemaleNames;
                lastNames = halfElfLastNames;
                break;
            case "Half-Orc":
                maleNames = halfOrcMaleNames;
                femaleNames = halfOrcFemaleNames;
                lastNames = halfOrcLastNames;
                break;
            case "High Elf":
                maleNames = highElfMaleNames;
                femaleNames = highElfFemaleNames;
                lastNames = highElfLastNames;
                break;
            case "Wood Elf":
                maleNames = woodElfMaleNames;
                femaleNames = woodElfFemaleNames;
                lastNames = woodElfLastNames;
                break;
            case "Dark Elf":
                maleNames = darkElfMaleNames;
                femaleNames = darkElfFemaleNames;
                lastNames = darkElfLastNames;
                break;
            case "Hill Dwarf":
                maleNames = hillDwarfMaleNames;
                femaleNames = hillDwarfFemaleNames;
                lastNames = hillDwarfLastNames;
                break;
            case "Gully Dwarf":
                maleNames = gullyDwarfMaleNames;
                femaleNames = gullyDwarfFemaleNames;
                lastNames = gullyDwarfLastNames;
                break;
            case "Mountain Dwarf":
                maleNames = mountainDwarfMaleNames;
                femaleNames = mountainDwarfFemaleNames;
                lastNames = mountainDwarfLastNames;
                break;
            case "Rock Gnome":
                maleNames = rockGnomeMaleNames;
                femaleNames = rockGnomeFemaleNames;
                lastNames = rockGnomeLastNames;
                break;
            case "Forest Gnome":
                maleNames = forestGnomeMaleNames;
                femaleNames = forestGnomeFemaleNames;
                lastNames = forestGnomeLastNames;
                break;
            case "Stout Halfling":
                maleNames = stoutHalflingMaleNames;
                femaleNames = stoutHalflingFemaleNames;
                lastNames = stoutHalflingLastNames;
                break;
            case "Light-Foot Halfling":
                maleNames = lightFootHalflingMaleNames;
                femaleNames = lightFootHalflingFemaleNames;
                lastNames = lightFootHalflingLastNames;
                break;
            case "Stout Kender":
            case "Light-Foot Kender":
                maleNames = kenderMaleNames;
                femaleNames = kenderFemaleNames;
                lastNames = kenderLastNames;
                break;
            case "Tiefling":
                maleNames = tieflingMaleNames;
                femaleNames = tieflingFemaleNames;
                lastNames = tieflingLastNames;
                break;
            case "Dragonborn":
                maleNames = dragonbornMaleNames;
                femaleNames = dragonbornFemaleNames;
                lastNames = dragonbornLastNames;
                break;
            default:
                maleNames = humanMaleNames;
                femaleNames = humanFemaleNames;
                lastNames = humanLastNames;
                break;
        }

        if (gender.Equals("Male"))
        {
            firstNames = maleNames;
        }
        else
        {
            firstNames = femaleNames;
        }
    }

    private string GetArticle(string word)
    {
        switch (word.Substring(0, 1))
        {
            case "a":
            case "e":
            case "i":
            case "o":
            case "u":
                return "an";
            default:
                return "a";
        }
    }

    private string Capitalize(string text)
    {
        return text.Substring(0, 1).ToUpper() + text.Substring(1);
    }
}
