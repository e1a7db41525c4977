/*
 * Builds one randomly worded quest text per GenerateQuest call and keeps it in finalEvent for
 * GetQuest to return. Each call first has the NPC manager generate a quest giver for the player's
 * active world. It then fills local phrase tables, several of which already embed random picks,
 * and picks one of five quest kinds, either by chance or by the requested type name. Each kind
 * then splits 60/40 between a first-person request and one about someone else. The sentence gets
 * two leading tabs, the giver's "says" tag except for Event quests, and the giver's details
 * appended; only finalEvent and status persist between calls.
 */
#region

using UnityEngine;

#endregion

/// <summary>
/// Implements IGameManager; status only becomes Started once Startup has run, and finalEvent stays
/// null until the first GenerateQuest call.
/// </summary>
public class QuestManager : MonoBehaviour, IGameManager
{
    /// <summary>
    /// Set only by Startup in this class; callers can read it but not assign it.
    /// </summary>
    public ManagerStatus status { get; private set; }

    /// <summary>
    /// Holds the last generated quest text, tabs and quest-giver footer included; GetQuest returns
    /// the same value.
    /// </summary>
    public string finalEvent { get; private set; }

    /// <summary>
    /// Does no setup work besides logging, so the manager counts as started as soon as this is
    /// called.
    /// </summary>
    public void Startup()
    {
        Debug.Log("Quest manager starting...");

        status = ManagerStatus.Started;
    }

    /// <summary>
    /// questType picks the quest kind: "Random" draws one of the five at even odds, while
    /// "Wronged", "Collect", "Delivery", "Event" or "Plan" force that kind. Any other value, null
    /// included, matches no branch, so finalEvent ends up holding only the tabs, the giver's "says"
    /// tag and the footer. Matching is case-sensitive because string.Equals is ordinal, and Random
    /// here is UnityEngine.Random, whose integer Range excludes its upper bound.
    /// </summary>
    public void GenerateQuest(string questType)
    {
        // Cleared first because the prefix step near the end concatenates onto finalEvent; for an
        // unrecognised questType no branch assigns it, and without this reset the previous call's
        // quest text would be wrapped a second time.
        finalEvent = string.Empty;

        // These four phrases follow the giver's gender so that spouse and lover entries in the
        // tables below read correctly.
        string questName, questNameWife, questNameMistress, questNameMistressLover;

        // Coin flip for the giver's gender; Range(0, 2) returns 0 or 1.
        if (Random.Range(0, 2) == 0)
        {
            // The giver is generated from the active world's pantheon and setting; the later reads
            // of Managers.NPC in this method rely on this call having run first.
            Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random",
                Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Male");
            // Name and occupation are joined with nothing between them, then " says " is added so
            // the quest sentence can follow directly.
            questName = Managers.NPC.GetNPCName() + Managers.NPC.GetNPCOccupation() + " says ";
            questNameWife = "my wife";
            questNameMistress = "my mistress";
            questNameMistressLover = "my mistress' lover";
        }
        else
        {
            // Same generation as the male branch except for the gender argument.
            Managers.NPC.GenerateNPC(Managers.Player.GetPantheon(Managers.Player.GetActiveWorld()), "Random",
                Managers.Player.GetSetting(Managers.Player.GetActiveWorld()), "Random", "Female");
            questName = Managers.NPC.GetNPCName() + Managers.NPC.GetNPCOccupation() + " says ";
            // The female branch swaps the relationship words, so the "my mistress' lover" phrase
            // becomes "my lover's wife".
            questNameWife = "my husband";
            questNameMistress = "my lover";
            questNameMistressLover = "my lover's wife";
        }

        // Uses "the" for household staff where targets2 uses "my"; targets1 fills the "by ..."
        // phrases and the third-party openings of Wronged and Collect quests.
        string[] targets1 =
        {
            "my brother", "my friend", questNameWife, "my boss", questNameMistress, "my coworker", "my sister",
            "my daughter", "my son", "my father", "my mother", "my uncle", "my aunt", "my cousin", "my neighbor", "the maid",
            "the footman", "the chef", "the bodyguard", "the gardener", "the butler", "the page", "the stablehand", "the valet"
        };

        // Same order as targets1; used for the shared target and the third-party Plan opening, so
        // staff read as the speaker's own.
        string[] targets2 =
        {
            "my brother", "my friend", questNameWife, "my boss", questNameMistress, "my coworker", "my sister",
            "my daughter", "my son", "my father", "my mother", "my uncle", "my aunt", "my cousin", "my neighbor", "my maid",
            "my footman", "my chef", "my bodyguard", "my gardener", "my butler", "my page", "my stablehand", "my valet"
        };

        // These are bare relationship nouns used after a possessive, as in "the ruler's uncle", so
        // the spouse and lover entries drop their "my".
        string[] targetRelationships =
        {
            "brother", "friend", questNameWife.Replace("my ", string.Empty), questNameMistress.Replace("my ", string.Empty), "sister", "daughter", "son", "father", "mother", "uncle",
            "aunt", "cousin", "maid", "footman", "chef", "bodyguard", "gardener", "butler", "page", "stablehand", "valet"
        };

        // This is drawn once and reused by dangerEvent2, deliveryEvent and the Delivery and Event
        // sentences. That keeps one person consistent through a single quest.
        string target = targets2[Random.Range(0, targets2.Length)];

        // Phrases that follow a person and a space. Every "by " entry draws its own targets1 pick
        // while the array is built, so these Range calls run on each call whether or not the entry
        // is chosen.
        string[] disasterEvent =
        {
            "'s house was robbed", "was poisoned", "was captured by slavers", "was sold into slavery",
            "was kidnapped by a cult", "is cursed", "'s house burned down", "'s collection was stolen",
            "saw a criminal escape from prison", "saw wild animals escape from cages", "saw dead bodies rise from thier graves",
            "was evicted from their house", "is missing", "was robbed", "was murdered", "'s house was vandalized",
            "'s slave ran away", "was polymorphed",
            "is possessed", "was mugged", "was executed", "was abused", "was assaulted", "was pranked",
            "was humiliated", "was offended by " + targets1[Random.Range(0, targets1.Length)],
            "was insulted by " + targets1[Random.Range(0, targets1.Length)],
            "was cheated by " + targets1[Random.Range(0, targets1.Length)],
            "got conscripted", "was cheated on by " + targets1[Random.Range(0, targets1.Length)], "is being extorted",
            "'s neighbors are annoying", "is being ignored by " + targets1[Random.Range(0, targets1.Length)],
            "is being embarrassed by " + targets1[Random.Range(0, targets1.Length)]
        };

        // Third-person reasons for wanting an item, paired with good in Collect quests.
        string[] needEvent =
        {
            "is low on money", "is an academic", "is a collector", "is an antique dealer", "is a fence", "is a wizard",
            "is looking for a gift"
        };

        // First-person counterparts of disasterEvent, used in the 60% branch of Wronged quests.
        string[] disasterEvent2 =
        {
            "my house was robbed", "I was poisoned", "I was sold into slavery", "I am cursed",
            "my house burned down",
            "my collection was stolen",
            "I saw a criminal escape from prison", "I saw wild animals escape from their cages",
            "I saw dead bodies rise from the dead",
            "I was evicted from my house", "I was robbed", "I am going to be murdered", "my house was vandalized",
            "my slave ran away", "I was polymorphed",
            "I was mugged", "I was abused", "I was assaulted", "I was pranked",
            "I was humiliated", "I was offended by " + targets1[Random.Range(0, targets1.Length)],
            "I was insulted by " + targets1[Random.Range(0, targets1.Length)],
            "I was cheated by " + targets1[Random.Range(0, targets1.Length)],
            "I got conscripted", "I was cheated on by " + targets1[Random.Range(0, targets1.Length)],
            "I am being extorted",
            "my neighbors are annoying", "I am being ignored by " + targets1[Random.Range(0, targets1.Length)],
            "I am being embarrassed by " + targets1[Random.Range(0, targets1.Length)]
        };

        // First-person versions of needEvent for the 60% Collect branch.
        string[] needEvent2 =
        {
            "I am low on money", "I am an academic", "I am a collector", "I am an antique dealer", "I am a fence",
            "I am a wizard",
            "I am looking for a gift"
        };

        string[] resolution =
        {
            "kill the one responsible", "capture the one responsible", "investigate the one responsible",
            "torture the one responsible", "bring the one responsible to justice", "humiliate the one responsible",
            "curse the one responsible", "punish the one responsible", "stop the one responsible",
            "trick the one responsible", "do the same to the one responsible", "torment the one responsible"
        };

        // Entries use "_" as the slot for an adjective, and a leading " a" marks entries that take
        // an article, so " a_fox pelt" with "rare" becomes " a rare fox pelt". Only paired with
        // speceficCondition2 or, for contraband, "illegal".
        string[] earlyGoods =
        {
            " a_unicorn", " a_bird", " a_faerie", " a_fish", "_dragon hide", " a_bear skin", " a_tiger skin",
            " a_fox pelt", " a_jaguar skin", "_human skin",
            "_horns", " a_fang", " a_flower", " a_herb", " a_plant", "_fruit", "_seeds", "_wine", "_beer", "_alcohol",
            "_liquor", " a_horse", " a_tiger",
            " a_lion", " a_bear", " a_jaguar", " a_fox", " a_monkey", " a_turtle", " a_dragon egg", " a_mermaid"
        };

        // Same "_" convention as earlyGoods; " boots" has no underscore, so no adjective is
        // inserted into it.
        string[] goods =
        {
            " a_chalice", "_manacles", " a_horn", "_dice", " a_key", " a_knife", " a_sword", " a_smoking pipe",
            " a_animal skull", " a_potion", " a_book",
            " a_tome", " a_grimoire", " boots", " a_cloak", "_gloves", " a_map", " a_fork", " a_spoon",
            " a_hammer", " a_eyepatch", " a_skull", " a_comb",
            " a_teaset", " a_chest", " a_vase", " a_mirror", " a_staff", " a_amulet", " a_ring", " a_lute",
            " a_flute", " a_figurine", " a_brooch",
            " a_tiara", "_earrings", " a_crown", " a_bracelet", " a_horseshoe", "_medicine chest", " a_belt",
            " a_hat", " a_cane", " a_clasp", "_ivory tusk"
        };

        // Adjectives for goods only; speceficCondition2 is used solely with earlyGoods.
        string[] speceficCondition =
        {
            "finely crafted", "gilded", "jeweled", "pricy", "shiny", "legendary", "famous", "notorious"
        };

        string[] speceficCondition2 =
        {
            "rare", "magical", "cursed", "long lost"
        };

        // Keeps its leading space so it can be appended straight after "go and get".
        string good;

        // Two chained coin flips: the first two branches both yield goods with a speceficCondition
        // adjective (odds 1/2 and then 1/4), so that combination comes out 3/4 of the time and
        // earlyGoods with a speceficCondition2 adjective 1/4.
        if (Random.Range(0, 2) == 0)
        {
            // The "_" is replaced by the adjective padded with spaces, e.g. " a_knife" with
            // "shiny" gives " a shiny knife".
            good = goods[Random.Range(0, goods.Length)].Replace("_", " " +
                                                                     speceficCondition[
                                                                         Random.Range(0, speceficCondition.Length)] + " ");
        }
        else if (Random.Range(0, 2) == 0)
        {
            good = goods[Random.Range(0, goods.Length)].Replace("_", " " +
                                                                     speceficCondition[
                                                                         Random.Range(0, speceficCondition.Length)] + " ");
        }
        else
        {
            // Example: " a_unicorn" with "magical" gives " a magical unicorn".
            good = earlyGoods[Random.Range(0, earlyGoods.Length)].Replace("_", " " +
                                                                              speceficCondition2[
                                                                                  Random.Range(0, speceficCondition2.Length)] +
                                                                              " ");
        }

        string contraband;

        // This is an independent 50/50 pick of the contraband used in the smuggling phrases. It is
        // built before deliveryEvent and deliveryEvent2 because those arrays read it when they are
        // initialised.
        if (Random.Range(0, 2) == 0)
        {
            // The second replace fixes the article: " a_knife" becomes " a illegal knife" and then
            // " an illegal knife"; entries without " a", such as "_dice", give " illegal dice" and
            // pass through the second replace unchanged.
            contraband = goods[Random.Range(0, goods.Length)].Replace("_", " illegal ");
            contraband = contraband.Replace("a i", "an i");
        }
        else
        {
            // Same two-step substitution applied to the earlyGoods table.
            contraband = earlyGoods[Random.Range(0, earlyGoods.Length)].Replace("_", " illegal ");
            contraband = contraband.Replace("a i", "an i");
        }

        // Built places used in "one ... that is ..." and "located ... that is ..." phrases; each
        // use is followed by a pick from location2.
        string[] location =
        {
            "in the palace", "in the temple", "in the graveyard", "in the mine", "in the cave", "in nearby orchard",
            "in some city ruins", "in the tower", "in the castle",
            "in the fortress", "in the boat", "in the crypt", "under the bridge", "in the library", "in the dungeon",
            "in the tunnel", "in the house", "in the maze",
            "in the stronghold", "in the sewer", "in the tomb"
        };

        // Outdoor areas that finish the location phrase, e.g. "in the crypt that is in the swamp".
        string[] location2 =
        {
            "in the forest", "on the old battlefield", "in the jungle", "in the canyon", "in the desert", "on the mountain",
            "on the plateau", "on an island", "in the marsh",
            "on the beach", "in the swamp", "on the farm"
        };

        // Bare place names following a whereaboutsClue such as "were from ", then a space and a
        // location4 pick, e.g. "the mine on the plateau".
        string[] location3 =
        {
            "the palace", "the temple", "the graveyard", "the mine", "the cave", "nearby orchard", "the city ruins",
            "the tower",
            "the castle", "the fortress", "the boat", "the crypt", "under the bridge", "the library", "the dungeon",
            "the tunnel", "the house", "the maze",
            "the stronghold", "the sewer", "the tomb", "the outskirts"
        };

        // Only used after location3 in Wronged quests.
        string[] location4 =
        {
            "in the forest", "on an old battlefield", "in the jungle", "in the canyon", "in the desert",
            "on the mountain", "on the plateau", "on an island", "in the marsh",
            "on the beach", "in the swamp", "on the farm", "near the bog", "in the ravine", "near a volcano",
            "in the lake", "under some rocks in the stream", "in the tundra", "in a glacier"
        };

        // Each clue ends in a space so location3 can follow directly.
        string[] whereaboutsClue =
        {
            "Last I heard they were in ", "Their clothes indicated they were from ", "They spoke like they were from ",
            "They dropped a token that indicated they were from "
        };

        // Full sentences appended after "Return to me when you have it and " in Collect quests.
        string[] reward =
        {
            "I will reward you for it.", "I will pay you half up front and half upon delivery.",
            "I will pay you up front for it.",
            "I, however, cannot pay you to find it, but I would be grateful for your help."
        };

        // Fragments appended directly to "Return to me when the deed is done", so each begins with
        // its own joining text or space.
        string[] reward2 =
        {
            " for your reward.", " and I will pay you half up front and half upon proof of completion.",
            ", but I will pay you up front for it.",
            " I cannot pay you to do it, but I would be grateful for your help."
        };

        // Follows target and a space in the third-person Event branch; the fire entry repeats
        // target, so both mentions name the same person.
        string[] dangerEvent2 =
        {
            "'s house is on fire", "is being robbed", "'s house has been infested", "'s house is being ransacked",
            "'s property is being vandalized",
            "'s house is on fire and " + target + "'s family is trapped inside", "is being extorted",
            "got caught in the middle of a gang fight",
            "is trapped beneath a broken wagon", "is caught on a runaway horse", "is trapped in a runaway wagon",
            "is trapped in a runaway carriage",
            "got caught in the middle of a tavern brawl", "is being attacked by a dangerous drunk",
            "is being attacked by a thug"
        };

        // First-person entries for the 60% Event branch, placed after "Help! ".
        string[] dangerEvent3 =
        {
            "my house is on fire", "I am being robbed", "my house has been infested", "my house is being ransacked",
            "my property is being vandalized",
            "my house is on fire and my family is trapped inside", "I am being extorted",
            "I am caught in the middle of a gang fight",
            "I am trapped beneath a broken wagon", "I am stuck on a runaway horse", "I am trapped in a runaway wagon",
            "I am trapped in a runaway carriage",
            "I am caught in the middle of a tavern brawl", "I am being attacked by a dangerous drunk",
            "I am being attacked by a thug"
        };

        // Each entry ends so that " " + target can follow; "escort" takes target as the one escorted.
        string[] deliveryEvent =
        {
            "deliver this letter to", "deliver this parcel to", "deliver this package to", "deliver this crate to",
            "deliver this medicine to", "deliver this treaty to",
            "escort a merchant to", "escort a dignitary to", "escort an art piece to",
            "protect " + target + " from a probable assassination, escort " + target + " to",
            "smuggle " + contraband + " out of the city and take it to", "smuggle " + contraband + " into the city, you can get it from",
            "smuggle " + target + " out of the city and take " + target + " to", "smuggle " + target + " into the city, you can find " + target + " with", "escort", "escort valuables to"
        };

        // First-person delivery phrases; each ends so that " " + target can follow, usually as the
        // person the item comes from.
        string[] deliveryEvent2 =
        {
            "bring a letter to me from", "bring a parcel to me from", "bring a package to me from",
            "bring a crate to me from", "bring medicine to me from", "bring a treaty to me from",
            "escort a merchant to me from", "escort a dignitary to me from", "escort an art piece to me from",
            "protect me from a probable assassination, escort me to", "smuggle " + contraband +
            " out of the city for me and take it to", "smuggle " + contraband + " into of the city for me from", "smuggle me out of the city and take me to",
            "escort my valuables to me from"
        };

        // Entries ending in "is" or "are" read on into the following " located ..." phrase; the
        // relationship picks and questNameMistressLover are fixed when the array is built.
        string[] planEvent =
        {
            "steal a valuable piece of art. It is", "steal some valuable gems. They are", "assassinate my rival who is",
            "incite a rebellion against the government",
            "destroy my rival's goods", "steal secret documents from my rival",
            "steal secret documents from the government",
            "steal the government's guard rotations schedule", "steal the government's guard placements plan",
            "find scandalous material on a government official",
            "find scandalous material on my rival",
            "assassinate " + questNameMistressLover + " who is", "assassinate my rival's heir who is",
            "assassinate the ruler's " + targetRelationships[Random.Range(0, targetRelationships.Length)] + " who is",
            "assassinate " + target + "'s " + targetRelationships[Random.Range(0, targetRelationships.Length)] + " who is",
            "gather evidence on a criminal", "investigate a criminal who is",
            "disband an evil cult that is", "eradicate an evil cult that is", "disband a rebel group that is",
            "eradicate a rebel group that is",
            "steal an enemy nation's guard rotations schedule that is", "steal an enemy nation's tactical plans",
            "reveal an enemy nation's spy", "kill an enemy nation's spy", "capture an enemy nation's spy"
        };

        // Only meaningful when questType is "Random"; otherwise it is set so that no roll-number
        // test matches and only the type name chooses the branch.
        int questRoll;

        if ("Random".Equals(questType))
        {
            // Range(0, 5) gives 0 to 4, one value per quest kind below.
            questRoll = Random.Range(0, 5);
        }
        else
        {
            // 9 lies outside 0 to 4, so none of the roll checks succeed.
            questRoll = 9;
        }

        // Each branch accepts either the matching roll or the matching type name, which lets one
        // chain serve both random and forced quests.
        if (questRoll == 0 || "Wronged".Equals(questType))
        {
            // Range(0, 100) + 1 spans 1 to 100, so values 1 to 60 select the first-person wording
            // 60% of the time.
            if (Random.Range(0, 100) + 1 <= 60)
            {
                finalEvent = disasterEvent2[Random.Range(0, disasterEvent2.Length)] + " and I want you to " +
                             resolution[Random.Range(0, resolution.Length)] + ". " +
                             whereaboutsClue[Random.Range(0, whereaboutsClue.Length)] + location3[Random.Range(0, location3.Length)] + " " +
                             location4[Random.Range(0, location4.Length)] + ". Return to me when the deed is done" +
                             reward2[Random.Range(0, reward2.Length)];
            }
            else
            {
                // Opens with a targets1 person, so a "by" phrase from disasterEvent may name a
                // second person drawn separately.
                finalEvent = targets1[Random.Range(0, targets1.Length)] + " " +
                             disasterEvent[Random.Range(0, disasterEvent.Length)] +
                             " and I want you to " + resolution[Random.Range(0, resolution.Length)] + ". " +
                             whereaboutsClue[Random.Range(0, whereaboutsClue.Length)] + location3[Random.Range(0, location3.Length)] + " " +
                             location4[Random.Range(0, location4.Length)] + ". Return to me when the deed is done" +
                             reward2[Random.Range(0, reward2.Length)];
            }
        }
        else if (questRoll == 1 || "Collect".Equals(questType))
        {
            if (Random.Range(0, 100) + 1 <= 60)
            {
                // good carries its own leading space, which is why "go and get" has none after it.
                finalEvent = needEvent2[Random.Range(0, needEvent2.Length)] +
                             " and I want you to go and get" + good +
                             ". I heard there was one " + location[Random.Range(0, location.Length)] + " that is " +
                             location2[Random.Range(0, location2.Length)] + ". Return to me when you have it and " +
                             reward[Random.Range(0, reward.Length)];
            }
            else
            {
                finalEvent = targets1[Random.Range(0, targets1.Length)] + " " +
                             needEvent[Random.Range(0, needEvent.Length)] +
                             " and I want you to go and get" + good +
                             ". I heard there was one " + location[Random.Range(0, location.Length)] + " that is " +
                             location2[Random.Range(0, location2.Length)] + ". Return to me when you have it and " +
                             reward[Random.Range(0, reward.Length)];
            }
        }
        else if (questRoll == 2 || "Delivery".Equals(questType))
        {
            if (Random.Range(0, 100) + 1 <= 60)
            {
                // Uses the shared target as the other party of the delivery, e.g. "bring a crate
                // to me from my uncle located ...".
                finalEvent = "I need you to " + deliveryEvent2[Random.Range(0, deliveryEvent2.Length)] + " " + target +
                             " located " + location[Random.Range(0, location.Length)] + " that is " +
                             location2[Random.Range(0, location2.Length)] + ". You will receive your reward upon arrival.";
            }
            else
            {
                // target appears twice, once as the destination and once as the one paying, and
                // both name the same drawn person.
                finalEvent = "I need you to " + deliveryEvent[Random.Range(0, deliveryEvent.Length)] + " " + target +
                             " located " + location[Random.Range(0, location.Length)] + " that is " +
                             location2[Random.Range(0, location2.Length)] + ". You will receive your reward from " +
                             target + " upon arrival.";
            }
        }
        else if (questRoll == 3 || "Event".Equals(questType))
        {
            if (Random.Range(0, 100) + 1 <= 60)
            {
                // Event text starts with "Help!" and is later given no "says" tag.
                finalEvent = "Help! " + dangerEvent3[Random.Range(0, dangerEvent3.Length)] +
                             "! Please help me and I will reward you if you do. Hurry!";
            }
            else
            {
                // target is named both as the one in danger and as the one to help.
                finalEvent = "Help! " + target + " " + dangerEvent2[Random.Range(0, dangerEvent2.Length)] +
                             "! Please help " + target + " and I will reward you if you do. Hurry!";
            }
        }
        else if (questRoll == 4 || "Plan".Equals(questType))
        {
            if (Random.Range(0, 100) + 1 <= 60)
            {
                finalEvent = "I have a plan for you to " + planEvent[Random.Range(0, planEvent.Length)] + " located " +
                             location[Random.Range(0, location.Length)] + " that is " +
                             location2[Random.Range(0, location2.Length)] + ". Return to me when the deed is done" +
                             reward2[Random.Range(0, reward2.Length)];
            }
            else
            {
                // Draws a fresh targets2 person as the one with the plan, separate from target,
                // which planEvent may still mention.
                finalEvent = targets2[Random.Range(0, targets2.Length)] + " has a plan to " +
                             planEvent[Random.Range(0, planEvent.Length)] + " located " +
                             location[Random.Range(0, location.Length)] + " that is " +
                             location2[Random.Range(0, location2.Length)] + ". Return to me when the deed is done" +
                             reward2[Random.Range(0, reward2.Length)];
            }
        }

        // Repeats the Event test so that only Event quests lose the giver's "says" tag; for an
        // unknown type the else branch runs.
        if (questRoll == 3 || "Event".Equals(questType))
        {
            // Two leading tabs indent the text.
            finalEvent = "\t\t" + finalEvent;
        }
        else
        {
            finalEvent = "\t\t" + questName + finalEvent;
        }

        // The footer is read from the NPC manager after the generation at the start of this call;
        // "<b>" is a rich-text bold tag for the label.
        finalEvent = finalEvent + "\n\n<b>Quest Giver:</b> " + Managers.NPC.GetNPC();
    }

    /// <summary>
    /// Returns the same value as the finalEvent property, which is null until GenerateQuest has run
    /// once.
    /// </summary>
    public string GetQuest()
    {
        return finalEvent;
    }
}
