/*
 * Carries one creature's numbers and a set of independent boolean habitat flags. The flags fall
 * into terrains (arctic through urban), climates (cold, temperate, warm) and planes (mechanus
 * through shadowfell). The constructor takes 35 values by position and copies each into the
 * property of the matching name, so callers must pass them in exactly the declared order.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds one creature's stats, rulebook page and habitat flags. It is plain data, not a component,
/// so it is built with new.
/// </summary>
public class Creature {

    /// <summary>
    /// Twenty-six of these parameters are consecutive bools, so swapping two of them still compiles
    /// and silently mislabels a habitat. Named arguments guard against that.
    /// </summary>
    public Creature(float challengeRatingTemp, 
                    string creatureTypeTemp, 
                    string creatureNameTemp,
                    int creatureHPNumberOfDiceTemp,
                    int creatureHPDieTemp,
                    int creatureHPPlusTemp,
                    int creatureInitiativeBonusTemp,
                    int creaturePageNumberTemp,
                    int creatureXPValueTemp,
                    bool arcticTemp,
                    bool coastalTemp,
                    bool desertTemp,
                    bool forestTemp,
                    bool grasslandTemp,
                    bool hillTemp,
                    bool mountainTemp,
                    bool swampTemp,
                    bool underdarkTemp,
                    bool underwaterTemp,
                    bool urbanTemp,
                    bool coldTemp,
                    bool temperateTemp,
                    bool warmTemp,
                    bool mechanusTemp,
                    bool abyssTemp,
                    bool airTemp,
                    bool waterTemp,
                    bool earthTemp,
                    bool fireTemp,
                    bool astralTemp,
                    bool feywildTemp,
                    bool hadesTemp,
                    bool hellTemp,
                    bool limboTemp,
                    bool shadowfellTemp)
    {
        this.challengeRating = challengeRatingTemp;
        this.creatureType = creatureTypeTemp;
        this.creatureName = creatureNameTemp;
        this.creatureHPNumberOfDice = creatureHPNumberOfDiceTemp;
        this.creatureHPDie = creatureHPDieTemp;
        this.creatureHPPlus = creatureHPPlusTemp;
        // creatureHP has no parameter, so it always starts at 0. The three HP dice values above
        // are only stored and are not combined into it here.
        this.creatureHP = 0;
        this.creatureInitiativeBonus = creatureInitiativeBonusTemp;
        this.creaturePageNumber = creaturePageNumberTemp;
        this.creatureXPValue = creatureXPValueTemp;
        this.arctic = arcticTemp;
        this.coastal = coastalTemp;
        this.desert = desertTemp;
        this.forest = forestTemp;
        this.grassland = grasslandTemp;
        this.hill = hillTemp;
        this.mountain = mountainTemp;
        this.swamp = swampTemp;
        this.underdark = underdarkTemp;
        this.underwater = underwaterTemp;
        this.urban = urbanTemp;
        this.cold = coldTemp;
        this.temperate = temperateTemp;
        this.warm = warmTemp;
        this.mechanus = mechanusTemp;
        this.abyss = abyssTemp;
        this.air = airTemp;
        this.water = waterTemp;
        this.earth = earthTemp;
        this.fire = fireTemp;
        this.astral = astralTemp;
        this.feywild = feywildTemp;
        this.hades = hadesTemp;
        this.hell = hellTemp;
        this.limbo = limboTemp;
        this.shadowfell = shadowfellTemp;
    }

    /// <summary>
    /// Every property has a public setter, so any holder of a Creature can change its values after
    /// construction.
    /// </summary>
    public float challengeRating { get; set; }
    public string creatureType { get; set; }
    public string creatureName { get; set; }
    /// <summary>
    /// Dice count, die size and flat bonus are kept exactly as given, for example 2, 8 and 2.
    /// Nothing in this class checks them, so zero or negative values pass through unchanged.
    /// </summary>
    public int creatureHPNumberOfDice { get; set; }
    public int creatureHPDie { get; set; }
    public int creatureHPPlus { get; set; }
    /// <summary>
    /// This is the only property not filled from an argument, and it reads 0 until something
    /// assigns it.
    /// </summary>
    public int creatureHP { get; set; }
    public int creatureInitiativeBonus { get; set; }
    public int creaturePageNumber { get; set; }
    public int creatureXPValue { get; set; }
    /// <summary>
    /// Terrain flags. Each is a separate bool, so any number of them can be true at once, including
    /// none.
    /// </summary>
    public bool arctic { get; set; }
    public bool coastal { get; set; }
    public bool desert { get; set; }
    public bool forest { get; set; }
    public bool grassland { get; set; }
    public bool hill { get; set; }
    public bool mountain { get; set; }
    public bool swamp { get; set; }
    public bool underdark { get; set; }
    public bool underwater { get; set; }
    public bool urban { get; set; }
    /// <summary>
    /// Climate flags, set independently of the terrain flags.
    /// </summary>
    public bool cold { get; set; }
    public bool temperate { get; set; }
    public bool warm { get; set; }
    /// <summary>
    /// Plane flags from mechanus to shadowfell, each also independent.
    /// </summary>
    public bool mechanus { get; set; }
    public bool abyss { get; set; }
    public bool air { get; set; }
    public bool water { get; set; }
    public bool earth { get; set; }
    public bool fire { get; set; }
    public bool astral { get; set; }
    public bool feywild { get; set; }
    public bool hades { get; set; }
    public bool hell { get; set; }
    public bool limbo { get; set; }
    public bool shadowfell { get; set; }
}
