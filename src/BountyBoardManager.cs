/*
 * Builds a random wanted poster for a generated NPC and keeps its parts for the interface and save
 * code to read. Startup copies the sprites assigned in the Inspector into four lookup arrays.
 * GenerateBountyBoard then asks the NPC manager for a character filtered by race and gender. It
 * picks a portrait and a nickname from the matching pool, rolls one to three distinct crimes and
 * the condition, and generates a second NPC to name who the bounty is turned in to. Results sit in
 * private-set properties read through the getters. The portrait's pool name and index are kept so
 * GetLoadedBountyPic can rebuild the same sprite after a reload.
 */
using System.Collections.Generic;
using UnityEngine;

public class BountyBoardManager : MonoBehaviour, IGameManager
{
	public ManagerStatus status { get; private set; }

	// Image file for PREGEN AND PREMADE (for now) SPRITES
	// **Careful: needs to be in PNG Sprite Format in Editor**
	// Store the picture in a holder for later use
	public Sprite bountySpriteMale1;
	public Sprite bountySpriteMale2;
	public Sprite bountySpriteMale3;
	public Sprite bountySpriteMale4;
	public Sprite bountySpriteMale5;
	public Sprite bountySpriteMale6;
	public Sprite bountySpriteMale7;
	public Sprite bountySpriteMale8;
	public Sprite bountySpriteMale9;
	public Sprite bountySpriteMale10;
	public Sprite bountySpriteMale11;
	public Sprite bountySpriteMale12;
	public Sprite bountySpriteMale13;
	public Sprite bountySpriteMale14;
	public Sprite bountySpriteMale15;
	public Sprite bountySpriteMale16;
	public Sprite bountySpriteMale17;
	public Sprite bountySpriteMale18;
	public Sprite bountySpriteMale19;
	public Sprite bountySpriteMale20;
	public Sprite bountySpriteMale21;
	public Sprite bountySpriteMale22;
	public Sprite bountySpriteMale23;
	public Sprite bountySpriteMale24;
	public Sprite bountySpriteMale25;
	public Sprite bountySpriteMale26;
	public Sprite bountySpriteMale27;
	public Sprite bountySpriteMale28;
	public Sprite bountySpriteMale29;
	public Sprite bountySpriteMale30;
	public Sprite bountySpriteFemale1;
	public Sprite bountySpriteFemale2;
	public Sprite bountySpriteFemale3;
	public Sprite bountySpriteFemale4;
	public Sprite bountySpriteFemale5;
	public Sprite bountySpriteFemale6;
	public Sprite bountySpriteFemale7;
	public Sprite bountySpriteFemale8;
	public Sprite bountySpriteFemale9;
	public Sprite bountySpriteFemale10;
	public Sprite bountySpriteFemale11;
	public Sprite bountySpriteFemale12;
	public Sprite bountySpriteFemale13;
	public Sprite bountySpriteFemale14;
	public Sprite bountySpriteFemale15;
	public Sprite bountySpriteFemale16;
	public Sprite bountySpriteFemale17;
	public Sprite bountySpriteFemale18;
	/// <summary>
	/// Filled by Startup in order: index n holds the (n+1)th male sprite, so index 0 is
	/// bountySpriteMale1 and index 29 is bountySpriteMale30.
	/// </summary>
	private Sprite[] bountyMalePics;
	/// <summary>
	/// Index 0 to 17 maps to bountySpriteFemale1 to bountySpriteFemale18.
	/// </summary>
	private Sprite[] bountyFemalePics;

	/// <summary>
	/// Each of these appears in only one pool, as its last entry at index 30, after the thirty male
	/// portraits.
	/// </summary>
	public Sprite bountySpriteHalfOrc1;
	public Sprite bountySpriteTiefling1;
	/// <summary>
	/// Both arrays hold 31 sprites: the thirty male portraits at 0 to 29 plus the race sprite at
	/// 30. A Half-Orc or Tiefling male therefore draws his race sprite with odds of 1 in 31.
	/// </summary>
	private Sprite[] bountyHalfOrcMalePics;
	private Sprite[] bountyTieflingMalePics;

	/// <summary>
	/// Must run before GenerateBountyBoard or GetLoadedBountyPic, because all four picture arrays
	/// are null until it has filled them.
	/// </summary>
	public void Startup()
	{
		// Add list of all possible bounty pictures in a holder array
		bountyMalePics = new Sprite[30];
		// The setter fills the array it is given and returns that same array. The size allocated
		// just above must therefore cover every index the setter writes: 30 here, then 18, 31 and
		// 31 below.
		bountyMalePics = SetMalePics(bountyMalePics);

		// Add list of all possible bounty pictures in a holder array
		bountyFemalePics = new Sprite[18];
		bountyFemalePics = SetFemalePics(bountyFemalePics);

		// Add list of all possible bounty pictures in a holder array
		bountyHalfOrcMalePics = new Sprite[31];
		bountyHalfOrcMalePics = SetHalfOrcMalePics(bountyHalfOrcMalePics);

		// Add list of all possible bounty pictures in a holder array
		bountyTieflingMalePics = new Sprite[31];
		bountyTieflingMalePics = SetTieflingMalePics(bountyTieflingMalePics);

		Debug.Log("Bounty Board manager starting...");

		// Reported as started only after all four arrays are filled.
		status = ManagerStatus.Started;
	}

	/* Setters */
	// Bounty Gender
	public string bountyGender
	{
		get;
		private set;
	}

	// Final Bounty Name
	public string bountyName
	{
		get;
		private set;
	}

	// Final Bounty Description
	public string bountyDescription
	{
		get;
		private set;
	}

	// Final Bounty Crime
	public string bountyCrime
	{
		get;
		private set;
	}
	// Final Bounty Condition
	public string bountyCondition
	{
		get;
		private set;
	}

	// Final Bounty Return To
	public string bountyReturnTo
	{
		get;
		private set;
	}

	// Final Bounty Pic
	public Sprite bountyPic
	{
		get;
		private set;
	}
	// Final Bounty Pic Reference Number
	public int bountyPicRefNum
	{
		get;
		private set;
	}

	// Final Bounty Pic Reference Type
	public string bountyPicRefType
	{
		get;
		private set;
	}

	/// <summary>
	/// A condition other than "Random" is kept as given; "Random" rolls one of three. typeRaceNPC
	/// and typeGenderNPC are passed straight to GenerateNPC as filters. Every result property is
	/// overwritten on each call. Until the second GenerateNPC call near the end, all NPC data read
	/// here belongs to the wanted character.
	/// </summary>
	public void GenerateBountyBoard(string condition, string typeRaceNPC, string typeGenderNPC)
	{
		//Call GenerateNPC Code, but with string filters for Race and Gender that have been assigned from the BountyBoardController Random Button (this Script)
		Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), typeRaceNPC, typeGenderNPC);

		//Long name list from fandom with nicknames (Removed Brackets, and commas for this code to work.)
		//Source: https://powerlisting.fandom.com/wiki/List_of_Nicknames
		//Last Pull Date: August 13th 2019

		//Male List
		string[] bountyNamesMale = new string[] { "The Rat", "The Viper", "The Butcher", "Ice", "The Alchemist", "Boss", "Nighthawk", "Ace", "Baracuda", "Blackmane", "Blackwolf", "The Bull", "Chameleon", "Commander", "Edge", "Shadow", "Frost", "Ghost", "The Dragon", "The Hammer", "The Hornet", "Inferno", "The Jester", "Ladykiller", "The Spider", "The Demon", "The Devil", "Nightstrike", "Nightblade", "Phantom", "Predetor", "Raptor", "Reaver", "Revenant", "Ripclaw", "Sandstorm", "The Savant", "The Screamer", "Shadowdancer", "Shadowmaster", "Shadowstalker", "Sharpshooter", "Shatter", "Shiver", "Siphon", "Smasher", "Snap", "Spike", "Raven", "Steel", "Sting", "The Stud", "Taboo", "Talon", "Tempest", "Thrasher", "Thunderfist", "Tiger", "Torch", "Warlord", "Warp", "Speedy", "Wilwind", "Widowmaker", "Wraith", "The Wrecker", "Zero", "The Nametaker", "The Undertaker" };
		// Used only by the last branch below; the male list above serves all three male branches.
		string[] bountyNamesFemale = new string[] { "The Rat", "The Viper", "The Butcher", "Inferno", "The Alchemist", "Boss", "Icequeen", "Nighthawk", "Baracuda", "Blackthorn", "The Bull", "Chameleon", "Commander", "Edge", "Shadow", "The Blade", "Frost", "Ghost", "The Dragon", "The Hammer", "The Hornet", "The Jester", "The Spider", "The Demon", "The Devil", "Nightstrike", "Nightblade", "Phantom", "Predetor", "Raptor", "Reaver", "Revenant", "Ripclaw", "Rose", "Sandstorm", "The Savant", "The Screamer", "Shadowdancer", "Shadowqueen", "Shadowstalker", "Shadow Weaver", "Sharpshooter", "Shatter", "Shiver", "Silkspider", "The Siren", "Siphon", "Skylark", "Snap", "Spike", "Raven", "Steel", "Sting", "Blackwidow", "The Succubus", "Taboo", "Talon", "Tempest", "The Minx", "Thrasher", "Thunderfist", "Tigress", "Torch", "The Veil", "Warlord", "Warp", "Speedy", "The Witch", "Wirlwind", "Widowmaker", "Wriath", "The Wrecker", "Zero", "The Nametaker", "The Undertaker" };
		// All 19 entries are distinct, so the reroll loops that demand distinct second and third
		// crimes can finish.
		string[] bountyCrimeList = new string[] { "Murder", "Arson", "Robbery", "Assault", "Possession of Illegal Goods", "Extortion", "Treason", "Vandalism", "Mass Murder", "Bribery", "Fraud", "Terrorism", "Piracy", "Kidnapping", "Rape", "Inciting a Riot", "Theft", "Heresy", "Adultery" };
		// Rolled from only when condition is exactly "Random".
		string[] bountyConditionList = new string[] { "Dead", "Dead or Alive", "Alive" };

		// Used only for the 40% of bounties not turned in to the Town Guard.
		string[] bountyTurnInGuildNames = new string[] { "Alchemists", "Apothecary", "Brewers", "Distillers", "Vintners", "Calligraphers", "Scribes", "Scriveners", "Carpenters", "Roofers", "Plasterers", "Cartographers", "Surveyors", "Cobblers", "Shoemakers", "Cooks", "Bakers", "Glassblowers", "Glaziers", "Jewelers", "Gemcutters", "Leatherworkers", "Skinners", "Tanners", "Masons", "Stonecutters", "Painters", "Potters", "Shipwrights", "Smiths", "Wheelwrights", "Weavers", "Dyers", "Coopers", "Bowyers" };

		//Safety Net to make sure everything is empty before filling/then overwritten
		bountyName = string.Empty;
		bountyDescription = string.Empty;
		bountyCrime = string.Empty;
		// Stored now and replaced further down only if it equals "Random".
		bountyCondition = condition;
		bountyReturnTo = string.Empty;

		//Pulled Wanted Gender from NPC Generate
		bountyGender = Managers.NPC.GetNPCGender();

		//Select Random Picture
		int bountyPicNum = 0;

		// Branch order matters: the race-specific male tests must come before the plain "Male"
		// test, which would otherwise catch them. Any gender other than exactly "Male" falls to
		// the last branch and gets a female nickname and portrait.
		if (Managers.NPC.GetNPCGender().Equals("Male") && Managers.NPC.GetNPCRace().Equals("Half-Orc"))
		{
			// Random.Range with int bounds excludes the upper bound, so this yields 0 to 30, a
			// valid index into the 31-entry array.
			bountyPicNum = UnityEngine.Random.Range(0, bountyHalfOrcMalePics.Length);

			//Name
			bountyName = Managers.NPC.GetNPCName();
			// Replace puts the one rolled nickname, in quotes, at every space. "Aric Stone"
			// becomes Aric "The Rat" Stone. A name with two spaces gets the same nickname twice,
			// and a name without a space is left unchanged.
			bountyName = bountyName.Replace(" ", " \"" + bountyNamesMale[UnityEngine.Random.Range(0, bountyNamesMale.Length)] + "\" ");

			//Pic
			bountyPic = bountyHalfOrcMalePics[bountyPicNum];
			// The index and the type string below are what the save code stores.
			// GetLoadedBountyPic maps the same pair back to this sprite, so these type strings
			// must match its cases.
			bountyPicRefNum = bountyPicNum;
			bountyPicRefType = "Half-Orc";
		}
		else if (Managers.NPC.GetNPCGender().Equals("Male") && Managers.NPC.GetNPCRace().Equals("Tiefling"))
		{
			bountyPicNum = UnityEngine.Random.Range(0, bountyTieflingMalePics.Length);

			//Name
			bountyName = Managers.NPC.GetNPCName();
			bountyName = bountyName.Replace(" ", " \"" + bountyNamesMale[UnityEngine.Random.Range(0, bountyNamesMale.Length)] + "\" ");

			//Pic
			bountyPic = bountyTieflingMalePics[bountyPicNum];
			bountyPicRefNum = bountyPicNum;
			bountyPicRefType = "Tiefling";
		}
		else if (Managers.NPC.GetNPCGender().Equals("Male"))
		{
			// Plain males draw only from the 30 male portraits, index 0 to 29.
			bountyPicNum = UnityEngine.Random.Range(0, bountyMalePics.Length);

			//Name
			bountyName = Managers.NPC.GetNPCName();
			bountyName = bountyName.Replace(" ", " \"" + bountyNamesMale[UnityEngine.Random.Range(0, bountyNamesMale.Length)] + "\" ");

			//Pic
			bountyPic = bountyMalePics[bountyPicNum];
			bountyPicRefNum = bountyPicNum;
			bountyPicRefType = "Male";
		}
		else
		{
			// Index 0 to 17 of the 18 female portraits.
			bountyPicNum = UnityEngine.Random.Range(0, bountyFemalePics.Length);

			//Name
			bountyName = Managers.NPC.GetNPCName();
			bountyName = bountyName.Replace(" ", " \"" + bountyNamesFemale[UnityEngine.Random.Range(0, bountyNamesFemale.Length)] + "\" ");

			//Pic
			bountyPic = bountyFemalePics[bountyPicNum];
			bountyPicRefNum = bountyPicNum;
			bountyPicRefType = "Female";
		}

		//Description (Gender, Race and Physical Traits)
		bountyDescription = bountyGender + " " + Managers.NPC.GetNPCRace() + " with " + Managers.NPC.GetNPCPhysicalTrait();

		//Added to add the a or an before the description for proper english
		switch (bountyDescription.Substring(0, 1).ToLower())
		{
			// The article depends only on the first letter of the gender string. For example,
			// "Male Elf with scars" becomes "Description: A Male Elf with scars". The letter is
			// lowercased first, so capital vowels also match.
			case "a":
			case "e":
			case "i":
			case "o":
			case "u":
				bountyDescription = "Description: An " + bountyDescription;
				break;
			default:
				bountyDescription = "Description: A " + bountyDescription;
				break;
		}

		//Crime
		int bountyChanceOfCrimeTypes = UnityEngine.Random.Range(0, 100) + 1;

		// The roll above is Range(0, 100) + 1, giving 1 to 100. Values 41 to 100 mean one crime
		// (60 values), 21 to 40 mean two (20 values), and 1 to 20 mean three (20 values).
		string secondCrime = string.Empty;
		string thirdCrime = string.Empty;

		//60/20/20 Weighted Odds of 1, 2, or 3 crimes committed
		if (bountyChanceOfCrimeTypes > 40)
		{
			//1 Crime
			bountyCrime = bountyCrimeList[UnityEngine.Random.Range(0, bountyCrimeList.Length)];
		}
		else if (bountyChanceOfCrimeTypes <= 40 && bountyChanceOfCrimeTypes > 20)
		{
			//2 Crimes
			bountyCrime = bountyCrimeList[UnityEngine.Random.Range(0, bountyCrimeList.Length)];

			// Rerolls until the second crime differs from the first; with 19 choices, each try
			// fails only 1 time in 19.
			do
			{
				secondCrime = bountyCrimeList[UnityEngine.Random.Range(0, bountyCrimeList.Length)];
			} while (secondCrime.Equals(bountyCrime));

			bountyCrime = bountyCrime + " and " + secondCrime;

		}
		else
		{
			//3 Crimes
			bountyCrime = bountyCrimeList[UnityEngine.Random.Range(0, bountyCrimeList.Length)];

			do
			{
				secondCrime = bountyCrimeList[UnityEngine.Random.Range(0, bountyCrimeList.Length)];
			} while (secondCrime.Equals(bountyCrime));

			// The third crime must differ from both earlier ones, so each try fails 2 times in 19.
			do
			{
				thirdCrime = bountyCrimeList[UnityEngine.Random.Range(0, bountyCrimeList.Length)];
			} while (thirdCrime.Equals(bountyCrime) || thirdCrime.Equals(secondCrime));

			// Gives, for example, "Arson, Theft, and Fraud", while the two-crime branch joins with
			// " and " alone.
			bountyCrime = bountyCrime + ", " + secondCrime + ", and " + thirdCrime;

		}

		// Added after all three branches so every crime count gets the same lead-in.
		bountyCrime = "Wanted for " + bountyCrime;

		//Condition
		//Random
		if (bountyCondition.Equals("Random"))
		{
			// Only the exact string "Random" is rerolled; any other condition, including an empty
			// one, is shown as given.
			bountyCondition = bountyConditionList[UnityEngine.Random.Range(0, bountyConditionList.Length)];
		}

		//Bounty Recipet To From for person who posted
		Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random");
		// A roll of 1 to 100 that is at most 60 sends the bounty to the Town Guard 60% of the
		// time, and to a random guild otherwise.
		if (UnityEngine.Random.Range(0, 100) + 1 <= 60)
		{
			bountyReturnTo = "Turn in this Bounty to " + Managers.NPC.GetNPCName() + " of the Town Guard";
		}
		else
		{
			bountyReturnTo = "Turn in this Bounty to " + Managers.NPC.GetNPCName() + " of the " + bountyTurnInGuildNames[UnityEngine.Random.Range(0, bountyTurnInGuildNames.Length)] + " Guild";
		}
	}

	/* Getters */
	//Final Bounty Name Method
	public string GetFinalName()
	{
		// Like each getter below, returns what the last GenerateBountyBoard call left; before the
		// first call the string properties are null.
		return bountyName;
	}

	//Final Bounty Description Method
	public string GetFinalDescription()
	{
		return bountyDescription;
	}

	//Final Bounty Crime Method
	public string GetFinalCrime()
	{
		return bountyCrime;
	}
	//Final Bounty Condition Method
	public string GetFinalCondition()
	{
		return bountyCondition;
	}

	//Final Bounty Return To Method
	public string GetFinalReturnTo()
	{
		return bountyReturnTo;
	}

	//Final Bounty Gender Method
	public string GetFinalGender()
	{
		return bountyGender;
	}

	//Final Bounty Pic Method
	public Sprite GetBountyPic()
	{
		return bountyPic;
	}

	public int GetBountyPicRef()
	{
		// Together with GetBountyRefType, lets the portrait be saved as a type and an index rather
		// than as a sprite.
		return bountyPicRefNum;
	}

	public string GetBountyRefType()
	{
		return bountyPicRefType;
	}

	/// <summary>
	/// Reverses the pick in GenerateBountyBoard: the type chooses the array and bountyNum indexes
	/// it. An unknown type returns null. A bountyNum outside the chosen array throws
	/// IndexOutOfRangeException, so Male numbers above 29 or Female numbers above 17 are out of
	/// range.
	/// </summary>
	public Sprite GetLoadedBountyPic(string bountyType, int bountyNum)
	{
		switch (bountyType)
		{
			case "Half-Orc":
				return bountyHalfOrcMalePics[bountyNum];
			case "Tiefling":
				return bountyTieflingMalePics[bountyNum];
			case "Male":
				return bountyMalePics[bountyNum];
			case "Female":
				return bountyFemalePics[bountyNum];
		}
		return null;
	}

	//Method to point male pic array to proper file array
	private Sprite[] SetMalePics(Sprite[] bountyMalePics)
	{
		// A sprite field left empty in the Inspector leaves null in its slot, and that null can
		// later be picked as a portrait.
		bountyMalePics[0] = bountySpriteMale1;
		bountyMalePics[1] = bountySpriteMale2;
		bountyMalePics[2] = bountySpriteMale3;
		bountyMalePics[3] = bountySpriteMale4;
		bountyMalePics[4] = bountySpriteMale5;
		bountyMalePics[5] = bountySpriteMale6;
		bountyMalePics[6] = bountySpriteMale7;
		bountyMalePics[7] = bountySpriteMale8;
		bountyMalePics[8] = bountySpriteMale9;
		bountyMalePics[9] = bountySpriteMale10;
		bountyMalePics[10] = bountySpriteMale11;
		bountyMalePics[11] = bountySpriteMale12;
		bountyMalePics[12] = bountySpriteMale13;
		bountyMalePics[13] = bountySpriteMale14;
		bountyMalePics[14] = bountySpriteMale15;
		bountyMalePics[15] = bountySpriteMale16;
		bountyMalePics[16] = bountySpriteMale17;
		bountyMalePics[17] = bountySpriteMale18;
		bountyMalePics[18] = bountySpriteMale19;
		bountyMalePics[19] = bountySpriteMale20;
		bountyMalePics[20] = bountySpriteMale21;
		bountyMalePics[21] = bountySpriteMale22;
		bountyMalePics[22] = bountySpriteMale23;
		bountyMalePics[23] = bountySpriteMale24;
		bountyMalePics[24] = bountySpriteMale25;
		bountyMalePics[25] = bountySpriteMale26;
		bountyMalePics[26] = bountySpriteMale27;
		bountyMalePics[27] = bountySpriteMale28;
		bountyMalePics[28] = bountySpriteMale29;
		bountyMalePics[29] = bountySpriteMale30;

		return bountyMalePics;
	}

	//Method to point female pic array to proper file array
	private Sprite[] SetFemalePics(Sprite[] bountyFemalePics)
	{
		bountyFemalePics[0] = bountySpriteFemale1;
		bountyFemalePics[1] = bountySpriteFemale2;
		bountyFemalePics[2] = bountySpriteFemale3;
		bountyFemalePics[3] = bountySpriteFemale4;
		bountyFemalePics[4] = bountySpriteFemale5;
		bountyFemalePics[5] = bountySpriteFemale6;
		bountyFemalePics[6] = bountySpriteFemale7;
		bountyFemalePics[7] = bountySpriteFemale8;
		bountyFemalePics[8] = bountySpriteFemale9;
		bountyFemalePics[9] = bountySpriteFemale10;
		bountyFemalePics[10] = bountySpriteFemale11;
		bountyFemalePics[11] = bountySpriteFemale12;
		bountyFemalePics[12] = bountySpriteFemale13;
		bountyFemalePics[13] = bountySpriteFemale14;
		bountyFemalePics[14] = bountySpriteFemale15;
		bountyFemalePics[15] = bountySpriteFemale16;
		bountyFemalePics[16] = bountySpriteFemale17;
		bountyFemalePics[17] = bountySpriteFemale18;

		return bountyFemalePics;
	}

	//Method to point half orc male pic array to proper file array
	private Sprite[] SetHalfOrcMalePics(Sprite[] bountyHalfOrcMalePics)
	{
		// Slots 0 to 29 are the same thirty male sprites as the plain male pool; only slot 30
		// differs.
		bountyHalfOrcMalePics[0] = bountySpriteMale1;
		bountyHalfOrcMalePics[1] = bountySpriteMale2;
		bountyHalfOrcMalePics[2] = bountySpriteMale3;
		bountyHalfOrcMalePics[3] = bountySpriteMale4;
		bountyHalfOrcMalePics[4] = bountySpriteMale5;
		bountyHalfOrcMalePics[5] = bountySpriteMale6;
		bountyHalfOrcMalePics[6] = bountySpriteMale7;
		bountyHalfOrcMalePics[7] = bountySpriteMale8;
		bountyHalfOrcMalePics[8] = bountySpriteMale9;
		bountyHalfOrcMalePics[9] = bountySpriteMale10;
		bountyHalfOrcMalePics[10] = bountySpriteMale11;
		bountyHalfOrcMalePics[11] = bountySpriteMale12;
		bountyHalfOrcMalePics[12] = bountySpriteMale13;
		bountyHalfOrcMalePics[13] = bountySpriteMale14;
		bountyHalfOrcMalePics[14] = bountySpriteMale15;
		bountyHalfOrcMalePics[15] = bountySpriteMale16;
		bountyHalfOrcMalePics[16] = bountySpriteMale17;
		bountyHalfOrcMalePics[17] = bountySpriteMale18;
		bountyHalfOrcMalePics[18] = bountySpriteMale19;
		bountyHalfOrcMalePics[19] = bountySpriteMale20;
		bountyHalfOrcMalePics[20] = bountySpriteMale21;
		bountyHalfOrcMalePics[21] = bountySpriteMale22;
		bountyHalfOrcMalePics[22] = bountySpriteMale23;
		bountyHalfOrcMalePics[23] = bountySpriteMale24;
		bountyHalfOrcMalePics[24] = bountySpriteMale25;
		bountyHalfOrcMalePics[25] = bountySpriteMale26;
		bountyHalfOrcMalePics[26] = bountySpriteMale27;
		bountyHalfOrcMalePics[27] = bountySpriteMale28;
		bountyHalfOrcMalePics[28] = bountySpriteMale29;
		bountyHalfOrcMalePics[29] = bountySpriteMale30;
		bountyHalfOrcMalePics[30] = bountySpriteHalfOrc1;

		return bountyHalfOrcMalePics;
	}

	//Method to point tiefling male pic array to proper file array
	private Sprite[] SetTieflingMalePics(Sprite[] bountyTieflingMalePics)
	{
		// Same layout as the Half-Orc pool, with the Tiefling sprite at 30.
		bountyTieflingMalePics[0] = bountySpriteMale1;
		bountyTieflingMalePics[1] = bountySpriteMale2;
		bountyTieflingMalePics[2] = bountySpriteMale3;
		bountyTieflingMalePics[3] = bountySpriteMale4;
		bountyTieflingMalePics[4] = bountySpriteMale5;
		bountyTieflingMalePics[5] = bountySpriteMale6;
		bountyTieflingMalePics[6] = bountySpriteMale7;
		bountyTieflingMalePics[7] = bountySpriteMale8;
		bountyTieflingMalePics[8] = bountySpriteMale9;
		bountyTieflingMalePics[9] = bountySpriteMale10;
		bountyTieflingMalePics[10] = bountySpriteMale11;
		bountyTieflingMalePics[11] = bountySpriteMale12;
		bountyTieflingMalePics[12] = bountySpriteMale13;
		bountyTieflingMalePics[13] = bountySpriteMale14;
		bountyTieflingMalePics[14] = bountySpriteMale15;
		bountyTieflingMalePics[15] = bountySpriteMale16;
		bountyTieflingMalePics[16] = bountySpriteMale17;
		bountyTieflingMalePics[17] = bountySpriteMale18;
		bountyTieflingMalePics[18] = bountySpriteMale19;
		bountyTieflingMalePics[19] = bountySpriteMale20;
		bountyTieflingMalePics[20] = bountySpriteMale21;
		bountyTieflingMalePics[21] = bountySpriteMale22;
		bountyTieflingMalePics[22] = bountySpriteMale23;
		bountyTieflingMalePics[23] = bountySpriteMale24;
		bountyTieflingMalePics[24] = bountySpriteMale25;
		bountyTieflingMalePics[25] = bountySpriteMale26;
		bountyTieflingMalePics[26] = bountySpriteMale27;
		bountyTieflingMalePics[27] = bountySpriteMale28;
		bountyTieflingMalePics[28] = bountySpriteMale29;
		bountyTieflingMalePics[29] = bountySpriteMale30;
		bountyTieflingMalePics[30] = bountySpriteTiefling1;

		return bountyTieflingMalePics;
	}
}
