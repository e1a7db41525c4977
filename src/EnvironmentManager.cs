/*
 * Builds a random day of travel conditions as one rich-text string: a location line, wind, a point
 * of interest, a road, edible plants and meat, wilderness encounter hours, and a 24-line hourly
 * table. GenerateEnvironment does all the rolling. It first writes hour labels into the shared
 * hours array, then appends a temperature to every hour, then exactly one sky or precipitation
 * suffix per hour, and finally assembles finalDisplay, which GetEnvironment returns. Temperatures
 * are computed in Fahrenheit throughout and converted only for display by ConvertTemp, which reads
 * the tempIsFahrenheit flag that GenerateEnvironment sets from its own input. edibleStuff and
 * randomArraySelector turn the per-terrain name lists into short phrases.
 */
using UnityEngine;

/// <summary>
/// Meets the IGameManager contract through status and Startup; the generation methods don't check
/// either of them.
/// </summary>
public class EnvironmentManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// Set to ManagerStatus.Started by Startup; nothing else in this class changes it.
    /// </summary>
    public ManagerStatus status { get; private set; }

    /// <summary>
    /// Holds the text from the most recent GenerateEnvironment call, replaced whole on each call;
    /// as an auto-property it is null until the first call.
    /// </summary>
    public string finalDisplay { get; private set; }

    /// <summary>
    /// Per-hour rows of the day table, index 0 being midnight. GenerateEnvironment rewrites every
    /// slot's label before appending, so no text carries over from a previous day.
    /// </summary>
    private string[] hours = new string[24];

    /// <summary>
    /// Receives the same hour labels as hours, but none of the temperature or sky text that is
    /// later appended to hours.
    /// </summary>
    private string[] time = new string[24];

    /// <summary>
    /// One entry is drawn uniformly for the Traveling Point of Interest line, so each name has a
    /// chance of 1 in the list's length.
    /// </summary>
    private string[] pointsOfInterest = new string[] {"Shrine",
                                                      "Damaged Shrine",
                                                      "Damaged Statue", "Statue of Diety", "Statue of Royalty", "Statue of War Hero", "Statue of Saint",
                                                      "Bestial Statue",
                                                      "Magical Statue",
                                                      "Abandoned Building", "Damaged Building", "Bridge", "Damaged Bridge",
                                                      "Cliff Rise", "Cliff Fall", "Canyon",
                                                      "River",
                                                      "Lake", "Pond", "Stream",
                                                      "City Ruins", "Temple Ruins", "Castle Ruins", "Pit", "Mass Grave", "Graveyard", "Battlefield", "Crop Circles", "Strange Runes",
                                                      "Farm", "Pasture", "Free Range Livestock", "Loose Livestock", "Mage Tower", "Guard Post", "Toll Booth",
                                                      "Meadow", "Campsite", "Waypoint", "Anti-Magic Field", "Magical Portal", "Stone Engravings", "Magical Circle", "Faerie Ring", "Ancient Vestige",
                                                      "Powerful Remnant Magic from Long Ago", "Ghost Town", "Skeletal Remains", "Slaughtered Remains", "Massacred Remains", "Salted Fields", "Burned Fields", "Scarred Land", "Rubble", "Wreckage",
                                                      "Cave", "Mine", "Veined Stone", "Politcal Monument", "Theological Monument", "Crypt", "Desiccated Corpse", "Dry Fountain", "Circle of lit Candles",
                                                      "Mill", "Water Wheel", "Windmill", "Dry River Bed", "Garbage Pit", "Hunting Traps or Snares", "Gyser", "Hot Spring", "Tribal Paintings", "Sacrificial Alter", "Abandoned Library", "Abandoned Prison", "Hammock", "Cabin"};

    /// <summary>
    /// Plant lists are drawn from by randomArraySelector for up to three names; the terrain chosen
    /// in edibleStuff decides which list is used.
    /// </summary>
    private string[] ediblePlantsForest = new string[] {"Dandelions", "Stinging Nettles", "Knotweed", "Wood Sorrel", "Lamb’s Quarters", "Persimmons", "Pawpaws", "Wild Blackberries", 
    "Wild Raspberries", "Mulberries ", "Juneberries ", "Wild Strawberries", "Burdock Root", "Hazelnuts", "Pine Nuts", "Chanterelles Mushrooms ", "Morels Mushrooms", "Maitake Mushrooms ", 
    "Chicken of the Woods Mushrooms"};

    private string[] ediblePlantsArctic = new string[] {"Dandelions", "Stinging Nettles", "Lamb’s Quarters", "Wild Strawberries"};

    private string[] ediblePlantsCoastal = new string[] {"Dandelions", "Stinging Nettles", "Miner’s Lettuce", "Knotweed", "Lamb’s Quarters", "Wild Blackberries",
    "Wild Strawberries", "Burdock Root", "Groundnuts"};

    private string[] ediblePlantsDesert = new string[] {"Prickly Pears", "Saguaro Cactus Flowers", "Desert Christmas Cactus Berries", "Chia Sage", "Agave", "Pine Nuts",
    "Mesquite Pods", "Cholla Cactus Flowers and Seeds", "Yucca Fruit and Roots"};

    private string[] ediblePlantsGrassland = new string[] {"Dandelions", "Stinging Nettles", "Knotweed", "Wood Sorrel", "Lamb’s Quarters", "Wild Raspberries",
    "Wild Strawberries", "Burdock Root", "Groundnuts"};

    private string[] ediblePlantsHills = new string[] {"Dandelions", "Stinging Nettles", "Wood Sorrel", "Lamb’s Quarters", "Pawpaws", "Wild Blackberries", 
    "Wild Raspberries", "Juneberries ", "Wild Strawberries", "Burdock Root", "Pine Nuts", "Chanterelles Mushrooms ", "Morels Mushrooms", "Maitake Mushrooms ", 
    "Chicken of the Woods Mushrooms"};

    private string[] ediblePlantsMountains = new string[] {"Dandelions", "Stinging Nettles", "Miner’s Lettuce", "Lamb’s Quarters", "Persimmons", "Pawpaws", 
    "Mulberries ", "Juneberries ", "Wild Strawberries", "Burdock Root", "Pine Nuts", "Chanterelles Mushrooms ", "Morels Mushrooms", "Maitake Mushrooms ", 
    "Chicken of the Woods Mushrooms"};

    private string[] ediblePlantsSwamp = new string[] {"Dandelions", "Stinging Nettles", "Knotweed", "Wood Sorrel", "Lamb’s Quarters", "Wild Strawberries", "Burdock Root",
    "Groundnuts" };

    private string[] ediblePlantsUnderground = new string[] {"Chanterelles Mushrooms ", "Morels Mushrooms", "Maitake Mushrooms ", "Chicken of the Woods Mushrooms"};

    private string[] ediblePlantsUnderwater = new string[] {"Kelp", "Kombu", "Wakame", "Arame", "Dulse", "Nori"};



    /// <summary>
    /// Meat lists are drawn from for up to two names, with the same terrain-to-list mapping as the
    /// plant lists.
    /// </summary>
    private string[] edibleMeatForest = new string[] {"Beaver", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit", "Opossum", "Bison", "Bighorn Sheep", "Dall sheep", "Deer", "Elk",
    "Moose", "Pronghorn", "Reindeer", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", "Dove", "Partridge", "Ptarmigan ", "Duck", "Goose", "Snipe", "Woodcock", "Bass", "Trout",
    "Perch", "Carp", "Pike", "Catfish"};

    private string[] edibleMeatArctic = new string[] {"Beaver", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit", "Opossum", "Bison", "Bighorn Sheep", "Dall sheep", "Deer",
    "Elk", "Moose", "Pronghorn", "Reindeer", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", "Dove", "Partridge", "Bass", "Trout", "Perch", "Carp", "Pike", "Catfish"};

    private string[] edibleMeatCoastal = new string[] {"Beaver", "River rat", "Muskrat", "Cod", "Flounder", "Mackerel", "Dogfish", "Halibut", "Herring", "Pollock",
    "Salmon", "Sardines", "Oysters", "Clams "};

    private string[] edibleMeatDesert = new string[] {"Bighorn Sheep", "Dall sheep", "Pronghorn", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", 
    "Dove", "Partridge"};

    private string[] edibleMeatGrassland = new string[] {"Beaver", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit", "Opossum", "Bison", "Bighorn Sheep", 
    "Dall sheep", "Deer", "Elk", "Moose", "Pronghorn", "Reindeer", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", "Dove", "Partridge", "Bass", "Trout", 
    "Perch", "Carp", "Pike", "Catfish"};

    private string[] edibleMeatHills = new string[] {"Beaver", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit", "Opossum", "Bison", "Bighorn Sheep", 
    "Dall sheep", "Deer", "Elk", "Moose", "Pronghorn", "Reindeer", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", "Dove", "Partridge", "Duck", "Goose", 
    "Snipe", "Woodcock", "Bass", "Perch", "Trout", "Carp", "Pike", "Catfish"};

    private string[] edibleMeatMountains = new string[] {"Beaver", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit", "Opossum", "Bison", "Bighorn Sheep", 
    "Dall sheep", "Deer", "Elk", "Moose", "Pronghorn", "Reindeer", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", "Dove", "Partridge", "Duck", "Goose", 
    "Snipe", "Woodcock", "Bass", "Perch", "Trout", "Carp", "Pike", "Catfish"};

    private string[] edibleMeatSwamp = new string[] {"Beaver", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit", "Opossum", "Bison", "Bighorn Sheep", 
    "Dall sheep", "Deer", "Elk", "Moose", "Pronghorn", "Reindeer", "Wild boar", "Pheasant", "Grouse", "Quail", "Turkey", "Dove", "Partridge", "Duck", "Goose", 
    "Snipe", "Woodcock", "Bass", "Perch", "Trout", "Carp", "Pike", "Catfish"};

    private string[] edibleMeatUnderground = new string[] {"Opossum", "River rat", "Muskrat", "Squirrel", "Hare", "Rabbit"};

    private string[] edibleMeatUnderwater = new string[] {"Beaver", "River rat", "Muskrat", "Cod", "Flounder", "Mackerel", "Dogfish", "Halibut", "Herring", "Pollock",
    "Salmon", "Sardines"};


    /// <summary>
    /// Repeated entries weight the draw: dirt comes up 6 times in 10, rocky 2, cobblestone and
    /// stone 1 each.
    /// </summary>
    private string[] roadMaterial = new string[] {"dirt", "dirt", "dirt", "dirt", "dirt", "dirt", "rocky", "rocky", "cobblestone", "stone"};

    /// <summary>
    /// Weighted the same way: rutted 4 in 10, overgrown 3, damaged 2, well maintained 1.
    /// </summary>
    private string[] roadCondition = new string[] {"well maintained", "rutted", "rutted", "rutted", "rutted", "damaged", "damaged", "overgrown",
    "overgrown", "overgrown"};

    private string[] roadSize = new string[] {"wide", "narrow", "winding", "straight", "sloped"};

    /// <summary>
    /// A town name is one adjective glued directly to one noun with no space, so Green and watch
    /// give Greenwatch.
    /// </summary>
    private string[] townNameAdj = new string[] {"Green", "High", "Dark", "Clear", "Dead", "Blood", "South", "North", "East", "West", "Deep", "Golden", "Silver", "Red", "Two",
    "Death", "Bright", "Blazing", "Old", "New", "Barren", "Black", "White", "Windy", "Bronze", "Brass", "Dry", "Wet", "Dusty", "Fair", "Fertile", "Fine", "Firm", "Forsaken", 
    "Gentle", "Grand", "Grave", "Grey", "Grim", "Hidden", "Ironclad", "Last", "Lone", "Lonely", "Long", "Cloudy", "Misty", "Pale", "Pleasant", "Regal", "Safe", "Serene", "Shady",
    "Silent", "Winter", "Summer"};

    private string[] townNameNoun = new string[] {"watch", "mountain", "gate", "bridge", "tower", "mill", "keep", "meadow", "tree", "hill", "knoll", "point", "wall", "cliff", "fort",
    "clearing", "well", "land", "crossroads", "field", "view", "haven", "vale", "arch", "hall", "square", "top", "pass", "ridge", "steppe", "valley", "plateau", "oasis", "dam", "quarry",
    "gulch", "mesa", "ridge", "spring", "summit", "rift", "bluff"};

    /// <summary>
    /// True only when the resolved tempType is exactly Fahrenheit. Any other value, Celsius
    /// included, makes ConvertTemp return Celsius.
    /// </summary>
    public bool tempIsFahrenheit { get; private set; }

    /// <summary>
    /// The custom panel's options, which a "Random" input is rolled from.
    /// </summary>
    private string[] seasons = new string[] {"Spring", "Summer", "Fall", "Winter"};
    /// <summary>
    /// Only the exact string 12 Hour selects AM/PM labels; any other value, not just 24 Hour, gets
    /// four-digit labels.
    /// </summary>
    private string[] clocks = new string[] {"12 Hour", "24 Hour"};
    /// <summary>
    /// Only these three names set a base temperature and lightning odds; any other climate string
    /// leaves the base at 0°F and lightning off.
    /// </summary>
    private string[] climates = new string[] {"Cold", "Temperate", "Warm"};
    /// <summary>
    /// Each of these 23 names has a case in edibleStuff and in the wilderness odds, so a Random
    /// terrain always gets edibles text and a chance of encounters.
    /// </summary>
    private string[] terrains = new string[] {"Forest", "Arctic", "Coastal", "Desert", "Grassland", "Hills", "Mountains", "Swamp", "Underground", "Underwater", "Urban", "Mechanus", "Abyss",
    "Elemental Plane of Fire", "Elemental Plane of Earth", "Elemental Plane of Air", "Elemental Plane of Water", "Astral", "Feywild", "Hades", "Hell", "Limbo", "Shadowfell"};
    private string[] tempTypes = new string[] {"Fahrenheit", "Celsius"};

    /// <summary>
    /// Only logs and marks the manager started; GenerateEnvironment doesn't need it to have run.
    /// </summary>
    public void Startup()
    {
        Debug.Log("Environment manager starting...");

        status = ManagerStatus.Started;
    }

    /// <summary>
    /// This rolls a complete day and overwrites finalDisplay. Every input is compared by exact,
    /// case-sensitive string; "Random" (the random button passes it for all five) rolls one of
    /// the panel's options first.
    /// </summary>
    public void GenerateEnvironment(string season, string clock, string selectedClimate, string selectedTerrain, string tempType)
    {
        // Each of the five arguments must be non-null, because Equals is called on it directly. An
        // unrecognised value is not replaced and flows on to the later exact matches, where it
        // matches nothing.
        if (season.Equals("Random")) { season = seasons[Random.Range(0, seasons.Length)]; }
        if (clock.Equals("Random")) { clock = clocks[Random.Range(0, clocks.Length)]; }
        if (selectedClimate.Equals("Random")) { selectedClimate = climates[Random.Range(0, climates.Length)]; }
        if (selectedTerrain.Equals("Random")) { selectedTerrain = terrains[Random.Range(0, terrains.Length)]; }
        if (tempType.Equals("Random")) { tempType = tempTypes[Random.Range(0, tempTypes.Length)]; }

        // Season wording is appended to this label by the switch near the end.
        string locationLabel = "<b>Location:</b> ";

        // Collects encounter hours as a comma list; if it stays empty, the None line is used
        // instead.
        string wildernessEncounters = string.Empty;

        if (tempType.Equals("Fahrenheit")) {
            tempIsFahrenheit = true;
        } else {
            tempIsFahrenheit = false;
        }
        
        // One counter is shared by every loop below. The cloud branch reads its value after a loop
        // ends, so that loop must not declare its own.
        int i = 0;

        // Index 0 is 12 AM and index 12 is 12 PM. Single-digit hours get an extra space on each
        // side, so index 5 reads "5  AM:  " while index 10 reads "10 AM: ".
        if (clock.Equals("12 Hour")) {
            hours[i] = "12 AM: ";
            time[i] = "12 AM: ";
            for (i = 1; i < 12; i++) {
                if (i < 10) {
                    hours[i] = i + "  AM:  ";
                    time[i] = i + "  AM:  ";
                } else {
                    hours[i] = i + " AM: ";
                    time[i] = i + " AM: ";
                }
            }
            hours[12] = 12 + " PM: ";
            time[12] = 12 + " PM: ";
            for (i = 13; i < 24; i++) {
                if (i - 12 < 10) {
                    hours[i] = i - 12 + "  PM:  ";
                    time[i] = i - 12 + "  PM:  ";
                } else {
                    hours[i] = i - 12 + " PM: ";
                    time[i] = i - 12 + " PM: ";
                }
            }
        } else {
            // Single-digit hours get a leading 0, so index 5 becomes 0500: and index 13 becomes
            // 1300: .
            for (i = 0; i < hours.Length; i++) {
                if (i < 10) {
                    hours[i] = "0";
                    time[i] = "0";
                } else {
                    hours[i] = string.Empty;
                    time[i] = string.Empty;
                }
                hours[i] = string.Empty + hours[i] + i + "00: ";
                time[i] = string.Empty + time[i] + i + "00: ";
            }
        }

        // Three d20s (1-20), a d100 and passHour in 0-23 drive the day. weather picks the sky
        // branch, wind the wind band, swingRoll the temperature swing, and passHour the hour where
        // clouds or precipitation begin.
        int weather = Random.Range(0, 20) + 1;

        int wind = Random.Range(0, 20) + 1;

        int swingRoll = Random.Range(0, 20) + 1;

        int passHour = Random.Range(0, 24);

        // Base temperature in Fahrenheit; it stays 0 if the climate or season matches none of the
        // cases below.
        int temp = 0;

        int lightningRoll = Random.Range(0, 100) + 1;

        string lightning = " ";

        // lightningRoll is a single d100 shared by all climates. Lightning appears on 90-100 in
        // Cold (11%), 75-100 in Temperate (26%) and 34-100 in Warm (67%).
        if (selectedClimate.Equals("Cold"))
        {
            if (lightningRoll >= 90)
            {
                lightning = " with Lightning ";
            }
            else
            {
                lightning = " ";
            }

            if (season.Equals("Spring")){ temp =  30;}
            if (season.Equals("Summer")){ temp =  50;}
            if (season.Equals("Fall")){ temp =  30;}
            if (season.Equals("Winter")){ temp =  15;}

        }

        if (selectedClimate.Equals("Temperate"))
        {
            if (lightningRoll >= 75)
            {
                lightning = " with Lightning ";
            }
            else
            {
                lightning = " ";
            }

            if (season.Equals("Spring")){ temp =  35;}
            if (season.Equals("Summer")){ temp =  60;}
            if (season.Equals("Fall")){ temp =  35;}
            if (season.Equals("Winter")){ temp =  20;}

        }

        if (selectedClimate.Equals("Warm"))
        {
            if (lightningRoll >= 34)
            {
                lightning = " with Lightning ";
            }
            else
            {
                lightning = " ";
            }

            if (season.Equals("Spring")){ temp =  60;}
            if (season.Equals("Summer")){ temp =  75;}
            if (season.Equals("Fall")){ temp =  60;}
            if (season.Equals("Winter")){ temp =  42;}

        }

        // Underground replaces whatever climate and season set with a fixed 55°F.
        if (selectedTerrain.Equals("Underground")){ temp =  55;}

        // Arctic runs 20° below its climate's base, so a Cold Arctic winter starts at 15 - 20 =
        // -5°F.
        if (selectedTerrain.Equals("Arctic")){ temp -=  20;}

        // baseTemp is captured before the swing and the hourly drift, so the precipitation type
        // depends only on climate, season and terrain, never on those rolls.
        int baseTemp = temp;

        // Only the cold-spell band sets this flag; it gates Fog, Mist and Diamond Dust in the
        // cloud branch.
        bool mistOrFog = false;

        // swingRoll is a d20 that sets the day's swing. A roll of 1-14 (70%) gives only small
        // jitter. 15-17 (15%) is a cold spell that also enables mist or fog. 18-20 (15%) is a warm
        // spell.
        if (swingRoll <= 14)
        {
            // Random.Range with ints excludes its upper bound, so the jitter is -1..1 underground
            // and -5..4 elsewhere.
            if (selectedTerrain.Equals("Underground")){ temp += Random.Range(0, 3) - 1; }else {
                temp += Random.Range(0, 10) - 5; }
        }

        if (swingRoll >= 15 && swingRoll <= 17) 
        {
            // A cold spell subtracts 1..11 underground, or 10..39 elsewhere, on top of the jitter.
            // For example, base 60 with jitter -2 and a drop of 25 gives 33.
            if (selectedTerrain.Equals("Underground")){ temp += Random.Range(0, 3) - 1; temp -= Random.Range(0, 11) + 1; }else {
                temp += Random.Range(0, 10) - 5; temp -= Random.Range(0, 30) + 10;}
            mistOrFog = true;
        }

        if (swingRoll >= 18)
        {
            // The warm spell mirrors the cold one with +1..11 underground or +10..39 elsewhere.
            if (selectedTerrain.Equals("Underground")){ temp += Random.Range(0, 3) - 1; temp += Random.Range(0, 11) + 1; }else {
                temp += Random.Range(0, 10) - 5; temp += Random.Range(0, 30) + 10;}
        }

        // Each hourly step is Random.Range(0, heatLoss), that is 0 to heatLoss-1. Desert moves by
        // up to 7° an hour and most terrains by up to 2°. Underground stays flat, because
        // Random.Range(0, 1) only returns 0.
        int heatLoss = 3;

        if (selectedTerrain.Equals("Underground")){ heatLoss = 1; }
        if (selectedTerrain.Equals("Desert")){ heatLoss = 8; }

        // Hours 0-11 warm up, with the increment applied before the hour is printed, so even hour
        // 0 can differ from the swung temperature.
        for (i = 0; i < 12; i++)
        {
            temp += Random.Range(0, heatLoss);

            // The colour band is chosen from the Fahrenheit value before ConvertTemp, so a Celsius
            // display keeps Fahrenheit thresholds; 50°F shows as 10 in blue. The integer ranges
            // don't overlap, so exactly one band appends per hour.
            if (temp <= -10) {
                hours[i] = hours[i] + "<color=white>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 0 && temp >= -9) {
                hours[i] = hours[i] + "<color=white>" + ConvertTemp(temp) + "°</color>  ";
            }

            if (temp <= 9 && temp >= 1)
            {
                hours[i] = hours[i] + "<color=aqua>" + ConvertTemp(temp) + "°</color>  ";
            }

            if (temp <= 32 && temp >= 10)
            {
                hours[i] = hours[i] + "<color=aqua>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 50 && temp >= 33)
            {
                hours[i] = hours[i] + "<color=blue>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 80 && temp >= 51)
            {
                hours[i] = hours[i] + "<color=lime>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 90 && temp >= 81)
            {
                hours[i] = hours[i] + "<color=orange>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp > 90)
            {
                hours[i] = hours[i] + "<color=red>" + ConvertTemp(temp) + "°</color>";
            }

        }

        // Hours 12-23 cool from wherever the morning ended. They use the same colours, but without
        // the extra spacing the morning adds for values from -9 to 9.
        for (i = 12; i < 24; i++)
        {
            temp -= Random.Range(0, heatLoss);

            if (temp <= 0) {
                hours[i] = hours[i] + "<color=white>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 32 && temp >= 1)
            {
                hours[i] = hours[i] + "<color=aqua>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 50 && temp >= 33)
            {
                hours[i] = hours[i] + "<color=blue>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 80 && temp >= 51)
            {
                hours[i] = hours[i] + "<color=lime>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp <= 90 && temp >= 81)
            {
                hours[i] = hours[i] + "<color=orange>" + ConvertTemp(temp) + "°</color>";
            }

            if (temp > 90)
            {
                hours[i] = hours[i] + "<color=red>" + ConvertTemp(temp) + "°</color>";
            }
        }

        string windAmount = string.Empty;

        string windStrength = string.Empty;

        // Forcing 1 puts Underground in the No Wind band, which also keeps it out of every
        // Strong-wind sky and storm case.
        if (selectedTerrain.Equals("Underground")){ wind = 1; }

        // Wind rolls of 1-12 (60%) are calm, 13-17 (25%) Light and 18-20 (15%) Strong.
        if (wind <= 12)
        {
            windAmount = "No Wind";
            windStrength = "No Wind";
        }
        if (wind <= 17 && wind >= 13)
        {
            // Integer division by 10 leaves the first roll. Random.Range(0, 30) + 1 = 7 with an
            // extra 4 gives (70 + 4) / 10 = 7 mph, so Light wind is 1-30 mph.
            windAmount = (((Random.Range(0, 30) + 1) * 10) + Random.Range(0, 10)) / 10 + "mph (Light)";
            windStrength = "Light";
        }
        if (wind >= 18)
        {
            // Strong wind is 30-79 mph: a roll of 12 with an extra 5 gives (120 + 300 + 5) / 10 =
            // 42.
            windAmount = ((Random.Range(0, 50) * 10) + 300 + Random.Range(0, 10)) / 10 + "mph (Strong)";
            windStrength = "Strong";
        }

        string whichPrecipitation;

        // At or below 32 it snows, from 33 to 40 it sleets, and above 40 it rains, all judged on
        // baseTemp.
        if (baseTemp <= 32)
        {
            whichPrecipitation = "Snowfall";
        }
        else if (baseTemp <= 40)
        {
            whichPrecipitation = "Sleet";
        }
        else
        {
            whichPrecipitation = "Rainfall";
        }

        // Snowfall never carries lightning, so this overrides the climate's lightning roll.
        if (whichPrecipitation.Equals("Snowfall")){ lightning = " "; }

        // Weather rolls of 1-8 (40%) leave every hour clear. The four weather branches cover
        // disjoint parts of 1-20, so each hour gets exactly one sky or humidity suffix.
        if (weather <= 8)
        {
            for (i = 0; i < hours.Length; i++) {
                if (selectedTerrain.Equals("Underground")){ hours[i] = hours[i] + ", Normal Humidity"; }else { hours[i] = hours[i] + ", Clear Skies";}
            }
        }
        int passHoursLength;
        if (weather <= 12 && weather >= 9)
        {
            // Clouds last 1-8 hours from passHour, and an end past 23 becomes 24 so the loops stop
            // at the table's end. For example, passHour 20 with a length of 6 gives 26, which
            // becomes 24.
            passHoursLength = Random.Range(0, 8) + 1;
            passHoursLength = passHour + passHoursLength;

            if (passHoursLength > 23) { passHoursLength = 24; }
            // Hours before passHour stay clear; when passHour is 0, there are none.
            if (passHour != 0)
            {
                for (i = 0; i < passHour; i++){
                    if (selectedTerrain.Equals("Underground")){ hours[i] = hours[i] + ", Normal Humidity"; }else { hours[i] = hours[i] + ", Clear Skies";}
                }
            }
            string skyText;
            // The first matching case wins, so a Strong-wind Desert gets Duststorm before any fog
            // check. Fog and Diamond Dust split Coastal or Underwater days on baseTemp above 32 or
            // at most 32. Both need the cold-spell flag and a Temperate or Warm climate.
            if (selectedTerrain.Equals("Desert") && windStrength.Equals("Strong")){ skyText = ", Duststorm"; }else
            if (selectedTerrain.Equals("Arctic") && windStrength.Equals("Strong") && selectedClimate.Equals("Cold")){ skyText = ", Drift Snow"; }else
            if ((selectedTerrain.Equals("Coastal") || selectedTerrain.Equals("Underwater")) && baseTemp > 32 && mistOrFog && (selectedClimate.Equals("Temperate") || selectedClimate.Equals("Warm"))){ skyText = ", Fog"; }else
            if (selectedTerrain.Equals("Mountains") && mistOrFog && (selectedClimate.Equals("Temperate") || selectedClimate.Equals("Warm"))){ skyText = ", Mist"; }else
            if ((selectedTerrain.Equals("Coastal") || selectedTerrain.Equals("Underwater")) && baseTemp <= 32 && mistOrFog && (selectedClimate.Equals("Temperate") || selectedClimate.Equals("Warm"))){ skyText = ", Diamond Dust"; }else
            if (selectedTerrain.Equals("Underground")){ skyText = ", Dry (Humidity: "; } else { skyText = ", Cloudy Skies"; }
            // Underground rows draw a fresh humidity of 20-30% each hour and close the bracket
            // that skyText opened.
            for (i = passHour; i < passHoursLength; i++)
            {
                if (selectedTerrain.Equals("Underground")){ hours[i] = hours[i] + skyText + (20 + Random.Range(0, 11)) + "%)"; } else { hours[i] = hours[i] + skyText; }
            }
            // After the loop, i equals passHoursLength, which is at least passHour + 1. When that
            // is 24, the clear fill-in is skipped.
            int cloudsStop = i;
            if (i != 24){
                for (i = cloudsStop; i < 24; i++)
                {
                    if (selectedTerrain.Equals("Underground")){ hours[i] = hours[i] + ", Normal Humidity"; }else { hours[i] = hours[i] + ", Clear Skies";}
                }
            }
        }

        int rainStops;

        string[] rainList = new string[24];

        double whichInch;

        // Weather rolls of 13-17 (25%) give light precipitation. Unlike the cloud branch, this one
        // builds all 24 suffixes in rainList first, layering clear, then cloudy, then
        // precipitation, so each later span overwrites the earlier ones.
        if (weather <= 17 && weather >= 13)
        {
            // Precipitation lasts 1..24 hours from passHour; its end hour is clamped so the
            // precipitation loop stays inside the 24-hour table.
            rainStops = passHour + Random.Range(0, 24) + 1;
            if (rainStops > 24) { rainStops = 24; }

            // Clouds outlast the precipitation by 3-12 hours, again capped at 24.
            passHoursLength = rainStops + (Random.Range(0, 10) + 3);

            if (passHoursLength > 24) { passHoursLength = 24; }

            // Clouds begin before the precipitation, at passHour less half the clouds' end hour,
            // clamped to midnight. For example, passHour 10 and an end hour of 18 give a start of
            // 10 - 9 = 1.
            int cloudsStart = passHour - (passHoursLength / 2);

            if (cloudsStart < 0){ cloudsStart = 0; }
            for (i = 0; i < rainList.Length; i++)
            {
                if (selectedTerrain.Equals("Underground")){ rainList[i] = ", Normal Humidity"; }else { rainList[i] = ", Clear Skies";}

            }
            for (i = cloudsStart; i < passHoursLength; i++)
            {
                if (selectedTerrain.Equals("Underground")){ rainList[i] = ", Normal Humidity"; }else { rainList[i] = ", Cloudy Skies";}

            }
            // Light amounts are 0.1-0.5 in. an hour: a roll giving 3 becomes 0.3, producing ",
            // Light Rainfall with Lightning 0.3in." or, since lightning is then a single space, ",
            // Light Rainfall 0.3in.".
            for (i = passHour; i < rainStops; i++)
            {
                // Underground shows 65-80% humidity in place of precipitation.
                if (selectedTerrain.Equals("Underground")){ rainList[i] = ", Humid (Humidity: " + (65 + Random.Range(0, 16)) + "%)"; }else {
                    whichInch = Random.Range(0, 5) + 1;
                    whichInch = whichInch / 10; rainList[i] = ", Light " + whichPrecipitation + lightning + whichInch + "in."; }
            }
            // Each row gets its one rainList entry appended after its temperature.
            for (i = 0; i < hours.Length; i++)
            {
                hours[i] = hours[i] + rainList[i];
            }
        }

        // Weather rolls of 18-20 (15%) give heavy weather with the same span arithmetic.
        // Underground cloud hours already read as humid at 65-80%, and its precipitation hours
        // then overwrite them at 80-95%.
        if (weather >= 18)
        {
            rainStops = passHour + Random.Range(0, 24) + 1;
            if (rainStops > 24) { rainStops = 24; }
            passHoursLength = rainStops + (Random.Range(0, 10) + 3);
            if (passHoursLength > 23) { passHoursLength = 24; }
            int cloudsStart = passHour - (passHoursLength / 2);
            if (cloudsStart < 0){ cloudsStart = 0; }
            for (i = 0; i < rainList.Length; i++)
            {
                if (selectedTerrain.Equals("Underground")){ rainList[i] = ", Normal Humidity"; }else { rainList[i] = ", Clear Skies";}
            }
            for (i = cloudsStart; i < passHoursLength; i++)
            {
                if (selectedTerrain.Equals("Underground")){ rainList[i] = ", Humid (Humidity: " + (65 + Random.Range(0, 16)) + "%)"; }else { rainList[i] = ", Cloudy Skies";}

            }

            // With Strong wind the type is upgraded, and the first match wins. Snowfall becomes
            // Blizzard, a Warm Coastal day becomes Tropical Storm, and a Temperate or Cold Coastal
            // day becomes Squall. Mountains become Derecho, and anything else becomes Tempest.
            if (windStrength.Equals("Strong"))
            {
                if (whichPrecipitation.Equals("Snowfall")){ whichPrecipitation = "Blizzard"; } else
                if (selectedTerrain.Equals("Coastal") && selectedClimate.Equals("Warm")){ whichPrecipitation = "Tropical Storm"; } else
                if (selectedTerrain.Equals("Coastal") && (selectedClimate.Equals("Temperate") || selectedClimate.Equals("Cold"))){ whichPrecipitation = "Squall"; } else
                if (selectedTerrain.Equals("Mountains")){ whichPrecipitation = "Derecho"; } else { whichPrecipitation = "Tempest"; }
            }

            // This check and the Hail check run after the wind upgrade and override it. A
            // Temperate or Warm Desert always gets Monsoon, and Temperate Mountains in Spring or
            // Fall always get Hail.
            if (selectedTerrain.Equals("Desert") && (selectedClimate.Equals("Temperate") || selectedClimate.Equals("Warm"))){ whichPrecipitation = "Monsoon"; }

            if (selectedTerrain.Equals("Mountains") && selectedClimate.Equals("Temperate") && (season.Equals("Spring") || season.Equals("Fall"))){ whichPrecipitation = "Hail"; }
            
            // Only the three base types get the Heavy prefix; upgraded storms keep their own
            // names.
            if (whichPrecipitation.Equals("Snowfall") || whichPrecipitation.Equals("Rainfall") || whichPrecipitation.Equals("Sleet")){ whichPrecipitation = "Heavy " + whichPrecipitation; }

            for (i = passHour; i < rainStops; i++)
            {
                // Heavy amounts are 0.6-1 in.; a roll of 4 gives (4 + 6) / 10 = 1, which prints as
                // 1, not 1.0.
                whichInch = Random.Range(0, 5) + 6;
                whichInch = whichInch / 10; 
                
                if (selectedTerrain.Equals("Underground")){ rainList[i] = ", Extremely Humid (Humidity: " + (80 + Random.Range(0, 16)) + "%)"; }else {
                    rainList[i] = ", " + whichPrecipitation + lightning + whichInch + "in.";}
            }
            for (i = 0; i < hours.Length; i++)
            {
                hours[i] = hours[i] + rainList[i];
            }
        }

        // One encounter flag per hour of the table.
        bool[] wilderness = new bool[24];

        for (i = 0; i < wilderness.Length; i++)
        {
            wilderness[i] = false;
        }

        for (i = 0; i < wilderness.Length; i++)
        {
            // Each hour rolls its own d100. Every test also requires its terrain group, so a
            // terrain is checked only against its own cut-off. The odds per hour are 5% for
            // Arctic, Desert or Underwater; 8% for Mountains, Underground, Swamp or Forest; 10%
            // for Coastal, Grassland, Hills and the planes; and 12% for Urban. Other terrains
            // never get encounters.
            int addWilderness = Random.Range(0, 100) + 1;

            if (addWilderness >= 96 && (selectedTerrain.Equals("Arctic") || selectedTerrain.Equals("Desert") || selectedTerrain.Equals("Underwater")))
            {
                wilderness[i] = true;
            }

            else if (addWilderness >= 93 && (selectedTerrain.Equals("Mountains") || selectedTerrain.Equals("Underground") || selectedTerrain.Equals("Swamp") || selectedTerrain.Equals("Forest")))
            {
                wilderness[i] = true;
            }

            else if (addWilderness >= 91 && (selectedTerrain.Equals("Coastal") || selectedTerrain.Equals("Grassland") || selectedTerrain.Equals("Hills") || selectedTerrain.Equals("Mechanus") || selectedTerrain.Equals("Abyss") || selectedTerrain.Equals("Elemental Plane of Air") || selectedTerrain.Equals("Elemental Plane of Water")
                || selectedTerrain.Equals("Elemental Plane of Earth") || selectedTerrain.Equals("Elemental Plane of Fire") || selectedTerrain.Equals("Astral") || selectedTerrain.Equals("Feywild") || selectedTerrain.Equals("Hades")
                || selectedTerrain.Equals("Hell") || selectedTerrain.Equals("Limbo") || selectedTerrain.Equals("Shadowfell")))
            {
                wilderness[i] = true;
            }

            else if (addWilderness >= 89 && selectedTerrain.Equals("Urban"))
            {
                wilderness[i] = true;
            }

            else
            {
                wilderness[i] = false;
            }

        }

        for (i = 0; i < hours.Length; i++)
        {
            if (wilderness[i])
            {

                // 12-hour listings map index 0 to 12 AM, 12 to 12 PM and 13-23 to 1-11 PM,
                // matching the row labels, and list hours in ascending order.
                if (clock.Equals("12 Hour"))
                {
                    if (i <= 11)
                    {
                        if (wildernessEncounters.Equals(string.Empty)) { wildernessEncounters = wildernessEncounters + (i == 0 ? 12 : i) + " AM"; } else { wildernessEncounters = wildernessEncounters + ", " + (i == 0 ? 12 : i) + " AM"; }
                    }
                    else
                    {
                        if (wildernessEncounters.Equals(string.Empty)){ wildernessEncounters = wildernessEncounters + (i == 12 ? 12 : i - 12) + " PM"; }
                        else
                        {
                            wildernessEncounters = wildernessEncounters + ", " + (i == 12 ? 12 : i - 12) + " PM";
                        }
                    }
                }
                else
                {
                    // The listed encounter hour reads as its row of the table, so index 6 is
                    // reported as 0600.
                    if (wildernessEncounters.Equals(string.Empty)){ wildernessEncounters = wildernessEncounters + i.ToString("00") + "00"; }
                    else
                    {
                        wildernessEncounters = wildernessEncounters + ", " + i.ToString("00") + "00";
                    }

                }


            }

        }

        // With no encounter hour the heading reads None; otherwise the word at introduces the
        // list.
        if (wildernessEncounters.Equals(string.Empty)){ wildernessEncounters = "\n\n<b>Wilderness Encounters:</b> None"; }
        else
        {
            wildernessEncounters = "\n\n<b>Wilderness Encounters at:</b> " + wildernessEncounters;
        }

        // Only the four known seasons add wording; any other value leaves just the heading,
        // followed by climate and terrain.
        switch (season)
        {
            case "Winter":
                locationLabel += "Wintertime in a ";
                break;
            case "Spring":
                locationLabel += "Springtime in a ";
                break;
            case "Summer":
                locationLabel += "Summertime in a ";
                break;
            case "Fall":
                locationLabel += "Fall in a ";
                break;
            default:
                break;
        }

        // Winter, Cold and Arctic give the label Location: Wintertime in a Cold Arctic.
        locationLabel = locationLabel + selectedClimate + ' ' + selectedTerrain;

        // finalDisplay is assigned here rather than appended to, which drops the previous day's
        // text; every later step appends.
        finalDisplay = locationLabel + "\n\n<b>Today's Wind Speed:</b> " + windAmount + "\n\n<b>Traveling Point of Interest:</b> " + pointsOfInterest[Random.Range(0, pointsOfInterest.Length)];

        // Random.Range(1, 11) gives 1-10. A roll of 8-9 (20%) is a fork toward one town, 10 (10%)
        // a crossroad toward two towns, and 1-7 (70%) a plain road.
        int roadQuestion = Random.Range(1, 11);

        if (roadQuestion > 7 && roadQuestion < 10)
        {
            finalDisplay += "\n\n<b>Road:</b> A " + roadSize[Random.Range(0, roadSize.Length)] + ", " + roadCondition[Random.Range(0, roadCondition.Length)] + " " + roadMaterial[Random.Range(0, roadMaterial.Length)] + " road that forks, with a sign stating it goes toward the town of " + townNameAdj[Random.Range(0, townNameAdj.Length)] + townNameNoun[Random.Range(0, townNameNoun.Length)] + ".";
        }
        else if (roadQuestion == 10)
        {
            // The two town names are rolled independently, so they can come out the same.
            finalDisplay += "\n\n<b>Road:</b> A " + roadSize[Random.Range(0, roadSize.Length)] + ", " + roadCondition[Random.Range(0, roadCondition.Length)] + " " + roadMaterial[Random.Range(0, roadMaterial.Length)] + " road with a crossroad, with a sign stating they go toward the towns of " + townNameAdj[Random.Range(0, townNameAdj.Length)] + townNameNoun[Random.Range(0, townNameNoun.Length)] + " and " + townNameAdj[Random.Range(0, townNameAdj.Length)] + townNameNoun[Random.Range(0, townNameNoun.Length)] + ".";
        }
        else
        {
            finalDisplay += "\n\n<b>Road:</b> A " + roadSize[Random.Range(0, roadSize.Length)] + ", " + roadCondition[Random.Range(0, roadCondition.Length)] + " " + roadMaterial[Random.Range(0, roadMaterial.Length)] + " road.";
        }

        // edibleStuff also supplies the meat heading and list, so both lines come from this one
        // call.
        finalDisplay += "\n\n<b>Edible Plants in the Area:</b> " + edibleStuff(selectedTerrain);

        finalDisplay += wildernessEncounters + "\n";

        // The hourly table goes last, one hour per line from midnight.
        for (i = 0; i < hours.Length; i++)
        {
            finalDisplay = finalDisplay + "\n" + hours[i];
        }

    }

    /// <summary>
    /// Returns the last generated text without rolling anything; this is null before the first
    /// GenerateEnvironment call.
    /// </summary>
    public string GetEnvironment()
    {
        return finalDisplay;
    }

    /// <summary>
    /// Takes a Fahrenheit integer and returns it unchanged for Fahrenheit; otherwise it returns (F
    /// - 32) / 1.8 rounded to an integer. For example, 75°F gives 43 / 1.8 = 23.9, returned as 24,
    /// and -5°F gives -20.6, returned as -21. The unit comes from the most recent
    /// GenerateEnvironment call.
    /// </summary>
    public int ConvertTemp(int tempToConvert)
    {
        if (tempIsFahrenheit == false)
        {
            float celsius = tempToConvert;
            celsius -= 32;
            celsius /= 1.8f;

            return Mathf.RoundToInt(celsius);
        }
        else
        {
            return tempToConvert;
        }
    }

    /// <summary>
    /// Returns up to three plants, the meat heading, and up to two meats from the terrain's arrays.
    /// Urban and the planar terrains show Unknown for both. A terrain without a case returns an
    /// empty string, with no meat heading either.
    /// </summary>
    public string edibleStuff(string terrain)
    {

        string edibleString = string.Empty;
        
        switch (terrain)
        {
            case "Forest":
                edibleString += randomArraySelector(ediblePlantsForest, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatForest, 2);

                break;
            case "Arctic":
                edibleString += randomArraySelector(ediblePlantsArctic, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatArctic, 2);

                break;
            case "Coastal":
                edibleString += randomArraySelector(ediblePlantsCoastal, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatCoastal, 2);

                break;
            case "Desert":
                edibleString += randomArraySelector(ediblePlantsDesert, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatDesert, 2);

                break;
            case "Grassland":
                edibleString += randomArraySelector(ediblePlantsGrassland, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatGrassland, 2);

                break;
            case "Hills":
                edibleString += randomArraySelector(ediblePlantsHills, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatHills, 2);

                break;
            case "Mountains":
                edibleString += randomArraySelector(ediblePlantsMountains, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatMountains, 2);

                break;
            case "Swamp":
                edibleString += randomArraySelector(ediblePlantsSwamp, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatSwamp, 2);

                break;
            case "Underground":
                edibleString += randomArraySelector(ediblePlantsUnderground, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatUnderground, 2);

                break;
            case "Underwater":
                edibleString += randomArraySelector(ediblePlantsUnderwater, 3);

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += randomArraySelector(edibleMeatUnderwater, 2);

                break;
            case "Urban":
            case "Mechanus":
            case "Abyss":
            case "Elemental Plane of Fire":
            case "Elemental Plane of Earth":
            case "Elemental Plane of Air":
            case "Elemental Plane of Water":
            case "Astral":
            case "Feywild":
            case "Hades":
            case "Hell":
            case "Limbo":
            case "Shadowfell":
                edibleString += "Unknown";

                edibleString += "\n\n<b>Edible Meat in the Area:</b> ";

                edibleString += "Unknown";

                break;

        }

        return edibleString;
    }

    /// <summary>
    /// Returns a phrase of 1 to numOfItems names, since Random.Range(1, numOfItems + 1) excludes
    /// its upper bound. Two names are joined with " and ", three with commas and ", and". Only
    /// counts 1-3 have a case, so a roll above 3 returns an empty string.
    /// </summary>
    public string randomArraySelector(string[] choices, int numOfItems)
    {
        string editedPhrase = string.Empty;

        numOfItems = Random.Range(1, numOfItems + 1);

        int firstPick = Random.Range(0, choices.Length);
        int secondPick = Random.Range(0, choices.Length);
        int thirdPick = Random.Range(0, choices.Length);

        // Each clash is rerolled once without checking the new index, so a repeated name remains
        // possible.
        if (firstPick == secondPick) { secondPick = Random.Range(0, choices.Length); }
        if (thirdPick == firstPick || thirdPick == secondPick) { thirdPick = Random.Range(0, choices.Length); }

        switch (numOfItems)
        {
            // The single-item case draws a fresh index rather than using firstPick. The three
            // pre-rolled indices only matter for the two- and three-item phrasings.
            case 1:
                editedPhrase = choices[Random.Range(0, choices.Length)];
                break;
            case 2:
                editedPhrase = choices[firstPick] + " and " + choices[secondPick];
                break;
            case 3:
                editedPhrase = choices[firstPick] + ", " + choices[secondPick] + ", and " + choices[thirdPick];
                break;

        }

        return editedPhrase;
    }
}
