/*
 * Builds a random rich-text description of a tavern-like establishment (name, interior, patrons,
 * drinks, food, lodging, barkeep, barmaids and bouncers) and keeps it for display.
 * GenerateEstablishment rolls every part from the string tables below, asks the shared NPC manager
 * for each staff member, and joins the sections into establishmentDisplay, which GetEstablishment
 * returns. Lodging text comes from getRoom, which nests the bed, furniture, object, container and
 * liquid helpers; some of these call getNPCName, which also drives the NPC manager. Every call
 * overwrites the previous result.
 */
using UnityEngine;

/// <summary>
/// Registered as a game manager; Startup only logs and marks the status as started, and all
/// generation happens on demand through GenerateEstablishment.
/// </summary>
public class EstablishmentManager : MonoBehaviour, IGameManager {
	/// <summary>
	/// These seven section strings are rebuilt on each GenerateEstablishment call and are only ever
	/// read to assemble establishmentDisplay, so they always hold the sections of the latest
	/// establishment.
	/// </summary>
	private string establishmentDescription = string.Empty;
	private string drinksDescription = string.Empty;
	private string foodDescription = string.Empty;
	private string lodgingDescription = string.Empty;
	private string barkeepDescription = string.Empty;
	private string barmaidDescription = string.Empty;
	private string securityDescription = string.Empty;

	/// <summary>
	/// Joined with tavernName2 as "first second", so any of the 40 × 42 pairings can come up, for
	/// example "Rusty Tankard".
	/// </summary>
	private string[] tavernName1 = new string[] { "Black", "Green", "Red", "Golden", "White", "Blue", "Dripping", "Wet", "Drunken", "Tipsy", "Welcome", "Scurvy", "Rusty", "Dizzy", "Hungry", "Thirsty", "Sleeping", "Twisted", "Spinning", "Dancing", "Adventurous", "Blushing", "Crazy", "Daring", "Enchanted", "Fat", "Greedy", "Innocent", "Jolly", "Limping", "Magnificent", "Nifty", "Pesky", "Ragged", "Stingy", "Tricky", "Villainous", "Weary", "Yawning", "Smug" };
	private string[] tavernName2 = new string[] { "Dog", "Horse", "Rat", "Fish", "Giant", "Dragon", "Pony", "Elf", "Gnome", "Dwarf", "Orc", "Halfling", "Fool", "Wench", "Thug", "Pirate", "Priest", "Boot", "Bucket", "Tankard", "Squirrel", "Goose", "Chicken", "Sword", "Donkey", "Bow", "Arrow", "Maid", "Mask", "Lamp", "Hat", "Rock", "Bard", "Chef", "Jewel", "Knight", "King", "Lord", "Queen", "Cup", "Barrel", "Table" };
	/// <summary>
	/// The six values are the only types the branches in GenerateEstablishment check; a type
	/// outside this list passed in directly gets no drink, food or lodging section.
	/// </summary>
	private string[] typeOfTavern = new string[] { "Tavern", "Bar", "Inn", "Hotel", "Restaurant", "Boarding House" };
	private string[] tavernCondition = new string[] { "clean", "musty", "dirty", "messy", "smelly", "dark", "noisy", "quiet", "rowdy" };
	private string[] alcoholQuality = new string[] { "Watered down", "Cheap", "Low quality", "Self-brewed", "Mid-grade", "High quality", "Imported", "Foreign", "Fine" };
	private string[] foodQuality = new string[] { "Tasteless mush", "Can barely tell its food", "Filling", "Strongly seasoned", "Delectable", "Drool-inducing", "Exceptional!" };
	private string[] lodgingQuality = new string[] { "Not fit even for animals", "Will wake up to bed bug bites", "Felt like sleeping on a rock", "Decent", "Comfortable", "Cozy and warm", "Soft and plush", "Smooth and silky" };
	private string[] tavernBiasType = new string[] { "race", "social class", "gender", "local", "occupation", "theological interests", "stature" };
	private string[] tavernDegreeOfBias = new string[] { "Slightly", "Inclined", "Moderately", "Significantly", "Greatly", "Immensely", "Exclusively" };
	/// <summary>
	/// Each entry is appended straight after the lowered type name, which is why the entries start
	/// with a space or "'s"; the first entry is also compared by exact text to skip the patron race
	/// and class.
	/// </summary>
	private string[] quantityOfPatrons = new string[] { " is empty of patrons", " has only a few patrons", " has several patrons", " is very crowded", " has no empty seats", " is packed with people", "'s patrons are overflowing into the street" };
	private string[] tavernActivities = new string[] { "Drinking games", "Dice games", "Card games", "Feats of strength", "Throwing games", "Eating contests" };
	private string[] tavernStyle = new string[] { "Long tables fill the room", "Small round tables fill the room", "Large round tables fill the room", "Booths line the walls", "Short tables fill the room", "Private booths line the walls", "There is only a bar" };
	private string[] barkeepInfoLocation = new string[] { "city", "world", "country", "street", "surrounding area", "district", "guild", "outskirts", "surrounding farms" };
	private string[] barkeepInfoType = new string[] { "Uninformed", "Slightly informed", "Ignorant", "Greatly informed", "Practically omniscient", "Criminally informed" };
	private string[] tavernDoublesAs = new string[] { "Nothing", "A gambling den", "A safe house", "A stash for illegal goods", "A cult sanctuary", "The Thieves Guild", "The Assassin Guild", "A brothel", "An exclusive club", "A smuggling route", "A slave trade", "A secret entrance", "A menagerie", "A hermit's lair" };
	private string[] tavernBarmaidService = new string[] { "Doesn’t know what service means", "Gets the job done", "Awaiting your every need", "Ignores you", "Only if she sees money", "Goes the extra mile", "Only enough to look like she is working" };
	/// <summary>
	/// The empty first entry means one roll in nine adds no performer sentence at all.
	/// </summary>
	private string[] tavernExtras = new string[] { string.Empty,"There are minstrels playing.", "There is a story teller.", "There is a bard performing.", "There are actors performing.", "There is a priest preaching.", "There is a juggler performing.", "There is an acrobat performing", "There is a comedian performing." };
	private string[] raceStandardNPC = new string[] { "Dwarven", "Elven", "Halfling", "Human", "Dragonborn", "Gnomish", "Half-Orc", "Tiefling" };
	
	//For Ale and Food generation
	private string[] drinkColor = new string[] { "red", "blue", "yellow", "rainbow", "purple", "pink", "peach", "orange", "green", "cream", "brown", "black" };
	/// <summary>
	/// Used with a second drinkTaste pick to form the "tastes like" phrase, such as "smoked honey".
	/// </summary>
	private string[] drinkTexture = new string[] { "oily", "chunky", "thick", "sweet", "sour", "salty", "bitter", "savory", "smoked", "dry", "carbonated", "flat", "fizzy", "iced", "light", "weak", "strong", "cold", "warm", "fermented", "fresh", "aged", "baked", "bland", "burnt", "buttered", "candied", "creamed", "creamy", "gritty", "fetid", "spicy", "foamy", "greasy", "hot", "infused", "minty", "mellow", "pickled", "pulpy", "rancid", "pureed", "rotten", "spiced", "smooth", "buring", "acidic"};
	/// <summary>
	/// "tomatoes" is listed twice, so it is twice as likely as any other single taste; the array is
	/// sampled twice per drink, independently.
	/// </summary>
	private string[] drinkTaste = new string[] { "ambrosia",  "apples",  "fruit",  "water",  "melons",  "soap",  "pond water",  "milk",  "dirt", "chocolate", "cinnamon", "cloves", "garlic", "ginger", "nutmeg", "honey", "sand", "pepper",  "blackberries",  "blood oranges",  "blueberries",  "butterscotch",  "caramel",  "cherries",  "tomatoes",  "coconuts",  "coffee",  "cranberries",  "grapes",  "grapefruit",  "cucumbers",  "currents",  "eggs",  "figs",  "hazelnuts",  "horseradish",  "kiwis",  "lavender",  "lemons",  "limes",  "mangoes",  "maple syrup",  "peaches",  "pears",  "peppermint",  "pineapples",  "plums",  "pomegranates",  "raspberries",  "roses",  "rosemary",  "sage",  "strawberries",  "tea",  "thyme",  "tomatoes",  "vanilla",  "watermelons" };
	private string[] drinkCup = new string[] { "in a cocktail glass", "in a highball glass", "in a rocks glass", "in a shot glass", "in a collins glass", "in a champagne glass", "in a wine glass", "in a coffee mug", "in a margarita glass", "in a hurricane glass", "in a sour glass", "in a parfait glass", "in a beer mug", "in a brandy snifter", "in a sling glass", "in a toddy glass", "in a sherry glass", "in a mason jar", "on a saucer", "in a puddle on the table", "in a leaky wooden cup", "in a vial", "in a nearby trough" };
	private string[] drinkAccessory = new string[] { "with a strawberry", "with a lemon slice", "with a lime slice", "with a cinnamon stick", "with cream on top", "with an olive", "with a cherry", "with a melon slice", "with an apple slice", "with a celery stick", "on the rocks", "with a little cookie", "with a cucumber slice", "with an orange slice", "with a vanilla bean", "with a few coffee beans on top", "with a lemon wedge", "with a pineapple wedge", "with an orange peel", "with an edible flower", "with a mint sprig", "with a chili pepper", "with a kiwi slice", "with a peach slice", "with something slimy floating", "with a water chaser", "with some dirty nuts", "with bean paste", "with wasabi", "neat", "with salt" };
	private string[] alcoholType = new string[] { "absinthe", "brandy", "cider", "schnapps", "vodka", "bourbon", "champagne", "rum", "cognac", "gin", "ale", "beer", "liqueur", "whiskey", "wine", "sake",  "sherry", "tequila" };
	//For Food
	private string[] foodMeatPreparedType = new string[] { "fried", "grilled", "breaded", "charbroiled", "boiled", "smoked", "deep fat fried", "seasoned", "marinated", "dried" };
	private string[] foodMeat = new string[] { "beef ribs", "chicken breast", "pork ribs", "turkey breast", "venison steak", "elk steak", "quail", "duck", "pheasant", "rabbit", "fish", "bacon", "beef steak", "lobster", "crab", "mussels", "oysters", "beef sausage", "pork sausage", "eggs", "ham", "goat", "mutton", "lamb", "veal", "pork chop", "pork shoulder", "beef roast"};
	/// <summary>
	/// The empty first entry lets a pasta, rice or mashed potato side come with no sauce text after
	/// it.
	/// </summary>
	private string[] foodMeatSauce = new string[] { string.Empty,"topped with a white cream sauce", "topped with a white mushroom sauce", "topped with a white butter sauce", "topped with a white onion sauce", "topped with a tomato sauce", "topped with a brown meaty gravy", "topped with a brown mushroom gravy", "topped with soy sauce", "topped with lobster sauce","topped with a yellow cheese sauce","topped with a white cheese sauce","topped with a white garlic sauce", "topped with mystery crumbles", "topped with toasted insects", "topped with green sludge" };
	
	/// <summary>
	/// Pairs with foodVegiSideDish to form a side such as "steamed carrots" in the signature dish.
	/// </summary>
	private string[] foodVegiSideDishType = new string[] { "seasoned", "steamed", "fried", "saut\u00e9ed", "creamed", "pickled", "boiled", "breaded", "grilled" };
	private string[] foodVegiSideDish = new string[] { "corn", "green beans", "beets", "cucumbers", "tomatoes", "broccoli", "cabbage", "celery", "collard greens", "onions", "pumpkin", "squash", "spinach", "radishes", "Swiss chard", "turnips", "watercress", "olives", "avocado", "eggplant", "zucchini", "artichoke", "cauliflower", "chickpeas", "peas", "snow peas", "lima beans", "asparagus", "leek", "bamboo shoots", "carrots", "parsnips", "potatoes", "sweet potatoes", "water chestnuts", "yams", "lentils"};
	/// <summary>
	/// Ends the signature dish sentence after "and", so each entry carries its own article.
	/// </summary>
	private string[] foodExtra = new string[] { "a chef salad", "a garden salad", "a piece of flatbread", "a slice of white toast", "a slice of wheat toast", "a sweet bun", "a bagel", "a slice of sweet bread", "a waffle", "a biscuit", "a slice of rye bread", "a dinner roll", "a slice of carrot bread", "a slice of sourdough bread", "a piece of cornbread", "crackers", "crepes", "pancakes", "a crumpet", "a piece of curry bread", "an English muffin", "a piece of hardtack", "a crescent roll", "slice of potato bread", "a pretzel", "a tortilla", "a bowl of barley soup", "a bowl of noodle soup", "a bowl of beer soup", "a bowl of fish soup", "a bowl of borscht", "a bowl of carrot soup", "a bowl of chicken noodle soup", "a bowl of chicken soup", "a bowl of corn chowder", "a bowl of applesauce", "apple slices", "melon slices", "orange wedges", "a bowl of cherries", "a bowl of raspberries", "a bowl of strawberries", "a cluster of grapes"};

	/// <summary>
	/// Set by Startup; nothing else in this class changes it.
	/// </summary>
	public ManagerStatus status { get; private set; }
	/// <summary>
	/// Holds the full text of the last generated establishment; empty (null) until
	/// GenerateEstablishment runs.
	/// </summary>
	public string establishmentDisplay { get; private set; }

	public void Startup()
	{
		Debug.Log ("Establishment manager starting...");
		status = ManagerStatus.Started;
	}
    /// <summary>
    /// Only typeRaceNPC, typeGenderNPC and tavernType change what this method produces; "Random" as
    /// tavernType picks one of the six types. Sections are chosen per type (Bar: drinks, Inn: food
    /// and lodging, Hotel and Tavern: drinks and food, Hotel also lodging), each NPC is read from
    /// the NPC manager right after it is generated, and the sections are joined at the end in a
    /// fixed order.
    /// </summary>
    public void GenerateEstablishment(string pantheonSelect, string typeNPC, string gameType, string typeRaceNPC, string typeGenderNPC, string tavernType)
	{
		//Declarations

		//For Food.
		string[] foodMeatSauceCreep = new string[] {
			"with pasta " + foodMeatSauce[(UnityEngine.Random.Range(0, foodMeatSauce.Length))],
			"on pasta " + foodMeatSauce[(UnityEngine.Random.Range(0, foodMeatSauce.Length))],
			"with rice " + foodMeatSauce[(UnityEngine.Random.Range(0, foodMeatSauce.Length))],
			"on rice " + foodMeatSauce[(UnityEngine.Random.Range(0, foodMeatSauce.Length))],
			"with mashed potatoes " + foodMeatSauce[(UnityEngine.Random.Range(0, foodMeatSauce.Length))],
			"on mashed potatoes " + foodMeatSauce[(UnityEngine.Random.Range(0, foodMeatSauce.Length))],
			"sandwich",
			"stew"
		};

		// For NPC generation
		string barkeepName, tavernName, typeOfActivity, barkeepBiasDegree, tavernBias;
		// Kept only when a bias is rolled; it sits between the degree and the bias type, for
		// example "Greatly bias toward a person's race".
		string tavernBiasPhrase = " bias toward a person's ";
		string tavernBarmaidList = string.Empty;
		string drinkDetails = string.Empty;
		string foodDishes = string.Empty;
		string tavernQualityOfDrinks = string.Empty;
		string tavernQualityOfFood = string.Empty;
		string tavernQualityOfLodgings = string.Empty;
		string tavernPatronRace = string.Empty;
		string bouncerList=string.Empty;
		int barmaidListQuantity;
		// Unity's integer Random.Range excludes its upper bound, so this gives 1 to 500 inclusive.
		int socialClassRoll = UnityEngine.Random.Range (1, 501);
		string tavernPatronSocialClass = string.Empty;
		// Picked before the patron race and class are known; the suffix with race and class is
		// added later unless this is the empty entry.
		string tavernPatrons = quantityOfPatrons[(UnityEngine.Random.Range(0, quantityOfPatrons.Length))];

		int bouncerCount = 0;
		// Gives 1 to 100, so each range below covers exactly that many percent: 1-40 none, 41-70
		// one, 71-80 two, 81-90 three, 91-100 four.
		int randomDiceRoll = UnityEngine.Random.Range(1, 101);

		// set roll so there is a 40% chance for no bouncers, down to a 10% chance for 4 bouncers
		if(randomDiceRoll <= 40)
			{ bouncerCount = 0; }
		else if(randomDiceRoll > 40 && randomDiceRoll <= 70)
			{ bouncerCount = 1; }
		else if(randomDiceRoll > 70 && randomDiceRoll <= 80)
			{ bouncerCount = 2; }
		else if(randomDiceRoll > 80 && randomDiceRoll <= 90)
			{ bouncerCount = 3; }
		else if(randomDiceRoll > 90 && randomDiceRoll <= 100)
			{ bouncerCount = 4; }

		// With a count of zero the bouncer list stays empty and the security section adds nothing
		// to the display.
		if(bouncerCount > 0)
		{
        	// Numbering starts at 1 so the headings read "Bouncer #1" to "Bouncer #4".
        	for(int bouncerNumber = 1; bouncerNumber <= bouncerCount; bouncerNumber ++)
			{
				// Pantheon and setting come from the player's active world, while race and gender
				// come from this method's arguments; the NPC text is read and stored right after
				// each call, before the next generation starts.
				Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Bouncer", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), typeRaceNPC, typeGenderNPC);
				bouncerList = bouncerList + "\n\n<color=black><b>Bouncer #" + bouncerNumber + ":</b></color> " + Managers.NPC.GetNPC();
			}
		}
		

        // Read straight into barkeepName because later steps, including getRoom through
        // getNPCName, call GenerateNPC again.
        Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Barkeep", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), typeRaceNPC, typeGenderNPC);
		barkeepName = Managers.NPC.GetNPC();
		
		// Resolved here, before any branch below, so the drink, food and lodging choices and the
		// headings all use the concrete type.
		if(tavernType.Equals("Random"))
		{
            tavernType = typeOfTavern[(UnityEngine.Random.Range(0, typeOfTavern.Length))];
		}

		// The signature drink text is built only for types that later show a drink section; Inn
		// and Restaurant skip it.
		if(tavernType.Equals("Tavern") || tavernType.Equals("Bar") || tavernType.Equals("Hotel"))
		{
			// Smell and taste use two separate drinkTaste picks, so the drink can smell of one
			// thing and taste of another, for example "smells like plums, tastes like salty
			// ginger".
			drinkDetails = "\n\n<color=black><b>Signature Drink:</b></color> The " + drinkColor[(UnityEngine.Random.Range(0, drinkColor.Length))] + " " + alcoholType[(UnityEngine.Random.Range(0, alcoholType.Length))] + " placed before you smells like " + drinkTaste[(UnityEngine.Random.Range(0, drinkTaste.Length))] + ", tastes like " + drinkTexture[(UnityEngine.Random.Range(0, drinkTexture.Length))] + " " + drinkTaste[(UnityEngine.Random.Range(0, drinkTaste.Length))] + ", and is served " + drinkAccessory[(UnityEngine.Random.Range(0, drinkAccessory.Length))] + " " + drinkCup[(UnityEngine.Random.Range(0, drinkCup.Length))] + ".";
		}
		// Built for every type that shows food; Bar and Boarding House never use it.
		if(tavernType.Equals("Tavern") || tavernType.Equals("Inn") || tavernType.Equals("Hotel") || tavernType.Equals("Restaurant"))
		{
			// The middle part comes from foodMeatSauceCreep, which rolls a fresh sauce for each of
			// its first six entries every call; "sandwich" and "stew" take none, so the meat reads
			// like "grilled duck stew".
			foodDishes = "\n\n<color=black><b>Signature Dish:</b></color> The meal placed before you is " + foodMeatPreparedType[(UnityEngine.Random.Range(0, foodMeatPreparedType.Length))] + " " + foodMeat[(UnityEngine.Random.Range(0, foodMeat.Length))] + " " + foodMeatSauceCreep[(UnityEngine.Random.Range(0, foodMeatSauceCreep.Length))] + ", " + foodVegiSideDishType[(UnityEngine.Random.Range(0, foodVegiSideDishType.Length))] + " " + foodVegiSideDish[(UnityEngine.Random.Range(0, foodVegiSideDish.Length))] + " and " + foodExtra[(UnityEngine.Random.Range(0, foodExtra.Length))] + ".";		
		}
		
		// These six checks are separate ifs on exact, case-sensitive text; at most one matches,
		// and any unmatched type keeps all three sections empty.
		if(tavernType.Equals("Tavern"))
		{
		tavernQualityOfDrinks = "\n\n<color=black><b>Quality of the Alcohol:</b></color> " + alcoholQuality[(UnityEngine.Random.Range(0, alcoholQuality.Length))] + drinkDetails;
		tavernQualityOfFood = "\n\n<color=black><b>Quality of the Food:</b></color> " + foodQuality[(UnityEngine.Random.Range(0, foodQuality.Length))] + foodDishes;
		tavernQualityOfLodgings = string.Empty;
		}
		if(tavernType.Equals("Bar"))
		{
		tavernQualityOfDrinks = "\n\n<color=black><b>Quality of the Alcohol:</b></color> " + alcoholQuality[(UnityEngine.Random.Range(0, alcoholQuality.Length))] + drinkDetails;
		tavernQualityOfFood = string.Empty;
		tavernQualityOfLodgings = string.Empty;
		}
		if(tavernType.Equals("Inn"))
		{
		tavernQualityOfDrinks =  string.Empty;
		tavernQualityOfFood = "\n\n<color=black><b>Quality of the Food:</b></color> " + foodQuality[(UnityEngine.Random.Range(0, foodQuality.Length))] + foodDishes;
		// getRoom appends a full room description, so the lodging quality line is followed by a
		// room heading, its bed and its furniture.
		tavernQualityOfLodgings = "\n\n<color=black><b>Quality of the Lodgings:</b></color> " + lodgingQuality[(UnityEngine.Random.Range(0, lodgingQuality.Length))] + getRoom();
		}
		if(tavernType.Equals("Hotel"))
		{
		tavernQualityOfDrinks = "\n\n<color=black><b>Quality of the Alcohol:</b></color> " + alcoholQuality[(UnityEngine.Random.Range(0, alcoholQuality.Length))] + drinkDetails;
		tavernQualityOfFood = "\n\n<color=black><b>Quality of the Food:</b></color> " + foodQuality[(UnityEngine.Random.Range(0, foodQuality.Length))] + foodDishes;
		tavernQualityOfLodgings = "\n\n<color=black><b>Quality of the Lodgings:</b></color> " + lodgingQuality[(UnityEngine.Random.Range(0, lodgingQuality.Length))] + getRoom();
		}
		if(tavernType.Equals("Restaurant"))
		{
		tavernQualityOfDrinks = string.Empty;
		tavernQualityOfFood = "\n\n<color=black><b>Quality of the Food:</b></color> " + foodQuality[(UnityEngine.Random.Range(0, foodQuality.Length))] + foodDishes;
		tavernQualityOfLodgings = string.Empty;
		}
		if(tavernType.Equals("Boarding House"))
		{
		tavernQualityOfDrinks = string.Empty;
		tavernQualityOfFood = string.Empty;
		tavernQualityOfLodgings = "\n\n<color=black><b>Quality of the Lodgings:</b></color> " + lodgingQuality[(UnityEngine.Random.Range(0, lodgingQuality.Length))] + getRoom();
		}

		// Rolled after the sections because nothing above depends on it; it is used only in the
		// opening sentence.
		tavernName = tavernName1[(UnityEngine.Random.Range(0, tavernName1.Length))] + " " + tavernName2[(UnityEngine.Random.Range(0, tavernName2.Length))];
		// Gives 0 to 5 barmaids.
		barmaidListQuantity = UnityEngine.Random.Range (0, 6);

		// added barmaids at random
		if(barmaidListQuantity > 0)
		{
        	// The bound barmaidListQuantity+1 with a strict less-than runs barmaidNumber from 1 up
        	// to the count, giving headings "Barmaid #1" onward.
        	for(int barmaidNumber = 1; barmaidNumber < (barmaidListQuantity+1); barmaidNumber ++)
			{
				// Barmaids always use the "Clean" role, a random race and the female gender,
				// whatever race and gender arguments were passed in.
				Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Clean", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Female");
				// Each barmaid gets her own independent service roll, so two barmaids can share
				// the same service line.
				tavernBarmaidList = tavernBarmaidList + "\n\n<color=black><b>Barmaid #" + barmaidNumber + ":</b></color> " + Managers.NPC.GetNPC() + "\nQuality of the Service: " + tavernBarmaidService[(UnityEngine.Random.Range(0, tavernBarmaidService.Length))];
			}
		}
		else
		{
		//If no barmaid set empty variable
		tavernBarmaidList = string.Empty;
		}

		// this also controls the rarity of the difference types of people
		if(socialClassRoll == 500)
		{ tavernPatronSocialClass = "Nobles"; }
		// The checks run from the top threshold down and each later match overwrites the earlier
		// one, so the lowest bound reached wins: 1-45 Slaves (9%), 46-209 Serfs (32.8%), 210-409
		// Freemen (40%), 410-493 Socmen (16.8%), 494-499 Knights (1.2%), 500 Nobles (0.2%).
		if(socialClassRoll <= 499)
		{ tavernPatronSocialClass = "Knights"; }
		if(socialClassRoll <= 493)
		{ tavernPatronSocialClass = "Socmen (Land Owners)"; }
		if(socialClassRoll <= 409)
		{ tavernPatronSocialClass = "Freemen"; }
		if(socialClassRoll <= 209)
		{ tavernPatronSocialClass = "Serfs"; }
		if(socialClassRoll <= 45)
		{ tavernPatronSocialClass = "Slaves"; }

		// One race is chosen for the whole crowd and is lowered together with the class, giving
		// for example " has several patrons that are mostly elven freemen".
		tavernPatronRace = raceStandardNPC[(UnityEngine.Random.Range(0, raceStandardNPC.Length))];
		// An empty room gets no race or class text, so the sentence ends right after " is empty of
		// patrons".
		if(tavernPatrons.Equals(" is empty of patrons")){} else
		{
			tavernPatrons = tavernPatrons + " that are mostly " + tavernPatronRace.ToLower() + " " + tavernPatronSocialClass.ToLower();
		}

		// decides if there is a bias or not
		int randomChance = UnityEngine.Random.Range(1, 101);
		// A roll of 1 to 50 means no bias; emptying the degree and the phrase makes the bias line
		// print only "None".
		if(randomChance <= 50)
		{
			tavernBias = "None";
			barkeepBiasDegree = string.Empty;
			tavernBiasPhrase = string.Empty;
		} 
		else
		{
		// Degree and type are picked independently, so any of the 7 × 7 combinations can come up.
		tavernBias = tavernBiasType[(UnityEngine.Random.Range(0, tavernBiasType.Length))];
		barkeepBiasDegree = tavernDegreeOfBias[(UnityEngine.Random.Range(0, tavernDegreeOfBias.Length))];
		}
		
		// Gives 0 to 3. Picks are independent, so the same activity can repeat. With 2 the text
		// names two activities ("a and b"), and with 3 it names three ("a, b and c").
		int quantityOfActivities = UnityEngine.Random.Range(0,4);
		// The first activity is picked on its own; for 2 the loop below runs zero times and only
		// the " and " pick follows, for 3 it runs once to add ", b" before " and c".
		if (quantityOfActivities > 0)
		{
			typeOfActivity = tavernActivities[(UnityEngine.Random.Range(0, tavernActivities.Length))];
			if(quantityOfActivities  > 1)
			{
				for (int i = 0; i < (quantityOfActivities - 2); i++){
					typeOfActivity = typeOfActivity + ", " + tavernActivities[(UnityEngine.Random.Range(0, tavernActivities.Length))];
				}
				typeOfActivity = typeOfActivity + " and " + tavernActivities[(UnityEngine.Random.Range(0, tavernActivities.Length))];
			}
		}
		else
		{
			// Shown as the literal word under the activities heading when the roll is zero.
			typeOfActivity = "None";
		}
		
		
		//finalize
		string barkeepInfo = "\n\n<color=black><b>Barkeep's Info:</b></color> " + barkeepInfoType[(UnityEngine.Random.Range(0, barkeepInfoType.Length))] + " of the " + barkeepInfoLocation[(UnityEngine.Random.Range(0, barkeepInfoLocation.Length))];


		// The condition table is sampled twice, once outside and once inside, so the two can
		// differ, such as a clean tavern with a rowdy interior. The type name goes in lowercase in
		// the sentences but as picked in the bold headings.
		establishmentDescription = "You see a " + tavernCondition[(UnityEngine.Random.Range(0, tavernCondition.Length))] + " " + tavernType.ToLower() + " named the " + tavernName + ". As you enter, the interior is " + tavernCondition[(UnityEngine.Random.Range(0, tavernCondition.Length))] + ". " + tavernStyle[(UnityEngine.Random.Range(0, tavernStyle.Length))] + ". The " + tavernType.ToLower() + tavernPatrons + ". " + tavernExtras[(UnityEngine.Random.Range(0, tavernExtras.Length))] + "\n\n<color=black><b>" + tavernType + " Activities:</b></color> " + typeOfActivity + "\n\n<color=black><b>" + tavernType + " Doubles as:</b></color> " + tavernDoublesAs[(UnityEngine.Random.Range(0, tavernDoublesAs.Length))];
		drinksDescription = tavernQualityOfDrinks;
		foodDescription = tavernQualityOfFood;
		lodgingDescription = tavernQualityOfLodgings;
		// With no bias the degree and phrase are empty, so this reads "Barkeep's Bias: None";
		// otherwise it reads like "Moderately bias toward a person's stature".
		barkeepDescription = "\n\n<color=black><b>Barkeep:</b></color> " + barkeepName + "\n\n<color=black><b>Barkeep's Bias:</b></color> " + barkeepBiasDegree + tavernBiasPhrase + tavernBias + barkeepInfo;
		barmaidDescription =  tavernBarmaidList;
		securityDescription = bouncerList;
		// Joined in a fixed order: description, drinks, food, lodging, barkeep, barmaids,
		// security. Sections that are empty for this type just add nothing.
		establishmentDisplay = establishmentDescription+drinksDescription+foodDescription+lodgingDescription+barkeepDescription+barmaidDescription+securityDescription;
		}

	/// <summary>
	/// Indexes are chosen before the tables are filled; that is fine because the index only depends
	/// on the length, 30. Duplicated entries weight the pick, so a 20 x 30 ft. room is three times
	/// as likely as a 50 x 80 ft. one.
	/// </summary>
	public string getRoom(){
		string[] roomSquare = new string[30];
		// Each size is the base furniture count passed to getLivingQuartersFurniture, and it grows
		// with floor area, from 1 for 10 x 10 ft. to 12 for 50 x 80 ft.
		int[] roomSize = new int[30];
		int selectedChamber = UnityEngine.Random.Range(0,roomSquare.Length);

		roomSquare[0] = "A Square 20 x 20 ft. ";
		roomSize[0] = 4;

		roomSquare[1] = "A Square 20 x 20 ft. ";
		roomSize[1] = 4;

		roomSquare[2] = "A Square 30 x 30 ft. ";
		roomSize[2] = 6;

		roomSquare[3] = "A Square 30 x 30 ft. ";
		roomSize[3] = 6;

		roomSquare[4] = "A Square 40 x 40 ft. ";
		roomSize[4] = 8;

        roomSquare[5] = "A Square 40 x 40 ft. ";
		roomSize[5] = 8;

		roomSquare[6] = "A Rectangular 20 x 30 ft. ";
		roomSize[6] = 5;

		roomSquare[7] = "A Rectangular 20 x 30 ft. ";
		roomSize[7] = 5;

		roomSquare[8] = "A Rectangular 20 x 30 ft. ";
		roomSize[8] = 5;

    	roomSquare[9] = "A Rectangular 30 x 40 ft. ";
		roomSize[9] = 7;

        roomSquare[10] = "A Rectangular 30 x 40 ft. ";
		roomSize[10] = 7;

        roomSquare[11] = "A Rectangular 30 x 40 ft. ";
		roomSize[11] = 7;

        roomSquare[12] = "A Rectangular 40 x 50 ft. ";
		roomSize[12] = 9;

        roomSquare[13] = "A Rectangular 40 x 50 ft. ";
		roomSize[13] = 9;

        roomSquare[14] = "A Rectangular 50 x 80 ft. ";
		roomSize[14] = 12;

        roomSquare[15] = "A Circular 30 ft. Diameter ";
		roomSize[15] = 5;

        roomSquare[16] = "A Circular 50 ft. Diameter ";
		roomSize[16] = 10;

    	roomSquare[17] = "An Octagonal 40 x 40 ft. ";
		roomSize[17] = 8;

    	roomSquare[18] = "An Octagonal 60 x 60 ft. ";
		roomSize[18] = 10;

    	roomSquare[19] = "A Trapezoidal 40 x 60 ft. ";
		roomSize[19] = 9;

    	roomSquare[20] = "A Square 10 x 10 ft. ";
		roomSize[20] = 1;

		roomSquare[21] = "A Square 10 x 10 ft. ";
		roomSize[21] = 1;

		roomSquare[22] = "A Rectangular 10 x 15 ft. ";
		roomSize[22] = 2;

		roomSquare[23] = "A Rectangular 10 x 15 ft. ";
		roomSize[23] = 2;

		roomSquare[24] = "A Square 15 x 15 ft. ";
		roomSize[24] = 3;

		roomSquare[25] = "A Square 15 x 15 ft. ";
		roomSize[25] = 3;

		roomSquare[26] = "A Rectangular 15 x 20 ft. ";
		roomSize[26] = 3;

		roomSquare[27] = "A Rectangular 15 x 20 ft. ";
		roomSize[27] = 3;

		roomSquare[28] = "A Rectangular 10 x 20 ft. ";
		roomSize[28] = 3;

		roomSquare[29] = "A Rectangular 10 x 20 ft. ";
		roomSize[29] = 3;

		// Lowering and then swapping "an " and "a " back to capitals turns "A Square 20 x 20 ft. "
		// into "A square 20 x 20 ft. "; the bed is lowered by its own helper and the furniture
		// list ends with a period.
		return "\n\n<color=black><b>Room Description:</b></color> " + roomSquare[selectedChamber].ToLower().Replace("an ", "An ").Replace("a ", "A ") + "room with " + getLivingQuartersBeds () + " and " + getLivingQuartersFurniture (roomSize[selectedChamber]);
	}
	
	/// <summary>
	/// Every entry is built before one is chosen, so getLivingQuartersObjects runs nine times per
	/// call, and each run can call getNPCName and so generate NPCs, even though only one result is
	/// used.
	/// </summary>
	public string getLivingQuartersBeds(){
		string[] beds = new string[] {
			"a bed" + getLivingQuartersObjects(),
			"a hammock",
			"bunks" + getLivingQuartersObjects(),
			"a mattress" + getLivingQuartersObjects(),
			"a pallet" + getLivingQuartersObjects(),
			"a canopy bed" + getLivingQuartersObjects(),
			"a four-poster bed" + getLivingQuartersObjects(),
			"a half-trestle bed" + getLivingQuartersObjects(),
			"a feather bed" + getLivingQuartersObjects(),
			"a cot" + getLivingQuartersObjects()
		};
		// Lowering the whole pick also lowers any object and NPC names added by
		// getLivingQuartersObjects.
		return beds[(UnityEngine.Random.Range(0, beds.Length))].ToLower();
	}

	/// <summary>
	/// The count becomes the base size plus 0 to size-1 more, so a base of 4 gives 4 to 7 pieces
	/// and a base of 1 always gives exactly 1.
	/// </summary>
	public string getLivingQuartersFurniture(int chamberSize){
		chamberSize = chamberSize + UnityEngine.Random.Range(0,chamberSize);
		
		string chamberFurniture = string.Empty;
		// As with the beds, the helper calls inside this array run for every entry each time, so
		// one call builds many container and object strings and may generate several NPC names.
		string[] furnitureList = new string[] { "A 10 Gallon Firkin(Small Cask) of " + getLivingQuartersContainerLiquids(), "An Armchair" + getLivingQuartersObjects(), "An Armoire" + getLivingQuartersContainerObjects(), "A Bench" + getLivingQuartersObjects(), "A Box" + getLivingQuartersContainerObjects(), "A Cabinet" + getLivingQuartersContainerObjects(), "A Chest of Drawers" + getLivingQuartersContainerObjects(), "A Couch" + getLivingQuartersObjects(), "A Cupboard" + getLivingQuartersContainerObjects(), "A Cushion", "A Decanter" + getLivingQuartersContainerLiquids(), "A Desk" + getLivingQuartersObjects(), "A Divan" + getLivingQuartersObjects(), "A Fireplace with Mantle" + getLivingQuartersObjects(), "A Fireplace and Wood", "A Hamper" + getLivingQuartersContainerObjects(), "A High Stool" + getLivingQuartersObjects(), "A Large Carpet", "A Large Chest" + getLivingQuartersContainerObjects(), "A Mat", "A Medium Chest" + getLivingQuartersContainerObjects(), "A Medium Rug", "A Normal Stool", "A Padded Chair" + getLivingQuartersObjects(), "A Pallet" + getLivingQuartersObjects(), "A Pedestal" + getLivingQuartersObjects(), "A Pillow", "A Plain Chair" + getLivingQuartersObjects(), "A Prayer Rug", "A Mirror", "A Round Table", "woven Rushes", "A Screen", "A Shelf" + getLivingQuartersObjects(), "A Small Table" + getLivingQuartersObjects(), "A Sofa" + getLivingQuartersObjects(), "A Stand" + getLivingQuartersObjects(), "A Stool", "A Trunk" 
		+ getLivingQuartersContainerObjects(), "A Tub", "A Wardrobe" + getLivingQuartersContainerObjects(), "A Wash Basin", "A Bookshelf" };
		// Runs count-1 times, each adding a lowered item and a comma, and the line after adds the
		// last item after "and"; for a count of 1 the text is just "and" plus one item and a
		// period.
		for (int i = 0; i < (chamberSize - 1); i++){
			chamberFurniture = chamberFurniture + furnitureList[(UnityEngine.Random.Range(0, furnitureList.Length))].ToLower() + ", ";
		}
		chamberFurniture = chamberFurniture + "and " + furnitureList[(UnityEngine.Random.Range(0, furnitureList.Length))].ToLower() + ".";
		return chamberFurniture;
	}
	
	public string getLivingQuartersContainerObjects(){
		string[] containerAmount = new string[] { " Filled with a Few ", " Partially Full of ", " Full of ", " Mostly Full of ", " Packed with " };
		// "blankets" and "Writing Supplies" appear twice, doubling their chance; the result is
		// lowered, so the mixed capitals never show.
		string[] containerItems = new string[] { "books", "candles", "blankets", "quilts", "blankets", "pillows", "Cushions", "Painting Supplies", "Sewing Supplies", "Dried Flowers", "Paper", "Parchment", "Writing Supplies", "Writing Supplies", "Scrolls", "Linens", "Silks", "Wool", "Quilting Supplies", "tools", "sawdust", "dust", "desiccated fruit", "incense", "marbles", "rocks", "feathers", "straw", "nails", "coal", "chopped wood", "chamber pots", "mice", "roaches", "rats" };
		return containerAmount[(UnityEngine.Random.Range(0, containerAmount.Length))].ToLower() + containerItems[(UnityEngine.Random.Range(0, containerItems.Length))].ToLower();
	}
	
	public string getLivingQuartersObjects(){
		// Gives 0 to 3; zero falls to the default branch and returns an empty string, so the item
		// gets no "with ... on it" suffix.
		int itemAmount = UnityEngine.Random.Range(0, 4);
		// "a wine glass" is listed twice and is twice as likely as the other items; two entries
		// call getNPCName, so every call of this method generates two extra NPCs.
		string[] items = new string[] {  "a book on fashion by " + getNPCName(), "a map", "an ink pot", "a quill", "a piece of parchment", "a piece of paper", "a quilt", "a blanket", "a mug" + getLivingQuartersContainerLiquids(), "a cup" + getLivingQuartersContainerLiquids(), "a plate", "a candle", "a lantern"
		, "paint", "thread", "needle", "cross stitch frame", "yarn", "a bottle" + getLivingQuartersContainerLiquids()
		 , "a hourglass", "a novel by " + getNPCName()
		, "crochet hook", "a key", "a knife", "a smoking pipe", "a wine glass" + getLivingQuartersContainerLiquids()
		, "a wine glass" + getLivingQuartersContainerLiquids() };
		
		switch(itemAmount)
			{
			case 1:
				return " with "+items[(UnityEngine.Random.Range(0, items.Length))]+" on it";
			case 2:
				return " with "+items[(UnityEngine.Random.Range(0, items.Length))]+" and "+items[(UnityEngine.Random.Range(0, items.Length))]+" on it";
			case 3:
				// All picks are independent, so the same item can show up more than once in one
				// list.
				return " with "+items[(UnityEngine.Random.Range(0, items.Length))]+", "+items[(UnityEngine.Random.Range(0, items.Length))]+", and "+items[(UnityEngine.Random.Range(0, items.Length))]+" on it";
       		default:
            	return string.Empty;
			}
	}
	
	public string getLivingQuartersContainerLiquids(){
		string[] containerAmount = new string[] { " with a Little bit of ", " Partially Full of ", " Full of ", " Mostly Full of ", " Overflowing with " };
		// "Water" fills 11 of the 23 slots, so nearly half of all containers hold water; beer,
		// liquor and wine each take two slots.
		string[] containerLiquids = new string[] { "Water","Water","Water","Water","Water","Water","Water","Water","Water","Water","Water","Beer","Liquor","Ink","Lantern Oil",
		"Beer", "Liquor","Wine","Wine","Sludge","Paste","Confetti","Juice" };
		// Both parts are lowered, so the result reads like " full of lantern oil" and fits after a
		// container name.
		return containerAmount[(UnityEngine.Random.Range(0, containerAmount.Length))].ToLower() + containerLiquids[(UnityEngine.Random.Range(0, containerLiquids.Length))].ToLower();
	}
	
	/// <summary>
	/// Generates a full random NPC through the shared NPC manager, with the player's active world
	/// pantheon and setting, and returns only the name.
	/// </summary>
	public string getNPCName(){ //Hooks into the NPC generation
	Managers.NPC.GenerateNPC (Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random", Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Random");
		return Managers.NPC.GetNPCName();
	}

	/// <summary>
	/// Returns the text of the last GenerateEstablishment call, or null before the first one.
	/// </summary>
	public string GetEstablishment(){ return establishmentDisplay;}
}
