/*
 * Stores map-setup tables and runs two setup steps for this random map. UtilsGT_PreInit turns the
 * host's playerLevel value into a tier, capped and divided by _gtLevelsPerTier, and stores it in
 * the _gtPlayerTier quest variable. UtilsGT_Init builds one trigger per nugget tier that compares
 * that variable and applies the matching entry of the three _gtNugget stat arrays. PostInitSetup
 * makes one long run of UtilsCA_MakeCampAtLoc calls for three enemy sides. Each side shares one
 * target string, and positions are given in meters and converted to fractions at every call. The
 * tech tables and index counters are held here for other code in the class.
 */
using System.Collections.Generic;

public partial class RMScript : RandomMap
{
    /// <summary>
    /// Both maps start empty; terrain entries are keyed by a name string and animal entries by
    /// region type, so adding an existing key with Add throws while the indexer replaces it.
    /// </summary>
    public Dictionary<string, TerrainData> terrainList = new Dictionary<string, TerrainData>();
    public Dictionary<TerrainPickerRegionType, AnimalCollective> animalList = new Dictionary<TerrainPickerRegionType, AnimalCollective>();

    // Group applied to players.
    private Class playerGroupingClass = new Class("player Grouping");

    private string m_PopupTextResourceBonus = "{61954}";

    /// <summary>
    /// These two counters start at 1001, like the camp, group and GT counters. The force-complete,
    /// object and area counters start at 1.
    /// </summary>
    private int m_CurrentCTTriggerIndex = 1001;
    private int m_CurrentCHTriggerIndex = 1001;

    private int m_TechStatusActive = 2;
    private int m_TechStatusObtainable = 1;

    /// <summary>
    /// Holds one entry per row of the three tables below; all four have eight rows, so a row index
    /// valid for one table is valid for every table.
    /// </summary>
    private int[] m_TechData_Start = { 74, 113, 780, 833, 1916, 1420, 1576, 2364 };
    /// <summary>
    /// Eight rows of three columns each; the second index must stay in 0..2, and reading column 3
    /// throws IndexOutOfRangeException.
    /// </summary>
    private int[,] m_TechData_Age = {
        { 0, 1, 2 },
        {110, 111, 112},
        {773, 774, 775},
        {830, 831, 832},
        {1917, 1918, 1919},
        {1483, 1418, 1419},
        {1573, 1574, 1575},
        {2365, 2366, 2367}
    };

    /// <summary>
    /// Has the same 8 by 3 shape as m_TechData_Age. Row 1 is identical in both tables, and rows 0,
    /// 1, 4, 5 and 7 share their first column with it.
    /// </summary>
    private int[,] m_TechData_ChampionAge = {
        { 0, 1498, 1179 },
        {110, 111, 112},
        {1777, 1499, 1181},
        {1757, 1500, 1180},
        {1917, 1992, 1993},
        {1483, 1501, 1505},
        {1744, 1646, 1648},
        {2365, 2467, 2468}
    };

    /// <summary>
    /// Has the same 8 by 3 shape, but every cell is -1 except all of row 1 and the first cell of
    /// row 5.
    /// </summary>
    private int[,] m_TechData_DummyAge = {
        { -1, -1, -1 },
        {442, 443, 444},
        { -1, -1, -1 },
        { -1, -1, -1 },
        { -1, -1, -1 },
        {1484, -1, -1},
        { -1, -1, -1 },
        { -1, -1, -1 }
    };

    /// <summary>
    /// Supplies the numeric suffix of each nugget trigger name; UtilsGT_Init adds one per tier, so
    /// a second call would go on from 1006 instead of repeating names.
    /// </summary>
    private int _gtCurrentTrackingIndex = 1001;
    /// <summary>
    /// Dividing the capped level by 5 gives the tier, so levels 0 to 40 give tiers 0 to 8. Tiers 4
    /// to 8 all fall on the last stat entry.
    /// </summary>
    private readonly int _gtLevelsPerTier = 5;
    private readonly int _gtMaxPlayerLevel = 40;
    /// <summary>
    /// The HP, melee and ranged arrays are read at the same tier index and must keep the same
    /// length. UtilsGT_Init bounds its loop by _gtNuggetHp alone, so a shorter DPS array would
    /// throw IndexOutOfRangeException.
    /// </summary>
    private readonly float[] _gtNuggetHp = new float[5] {150.0f, 180.0f, 225.0f, 450.0f, 700.0f};
    private readonly float[] _gtNuggetMeleeDps = new float[5] {0.180f, 0.180f, 0.270f, 0.550f, 0.700f};
    private readonly float[] _gtNuggetRangedDps = new float[5] {0.150f, 0.150f, 0.270f, 0.550f, 0.700f};
    /// <summary>
    /// This quest variable name is written by UtilsGT_PreInit and compared by every trigger that
    /// UtilsGT_Init builds, so the two must agree.
    /// </summary>
    private readonly string _gtPlayerTier = "GT_PlayerTier";
    /// <summary>
    /// Its text, "20", is the second argument of the VariableGet call in UtilsGT_PreInit.
    /// </summary>
    private readonly int _gtStartingPlayerLevel = 20;

    /// <summary>
    /// Reads the player's level from the host variable playerLevel, caps it at _gtMaxPlayerLevel
    /// and stores the player's tier as the starting value of the _gtPlayerTier quest variable.
    /// </summary>
    private void UtilsGT_PreInit()
    {
        // int.Parse throws FormatException if the returned text is not a whole number, and
        // OverflowException if it is outside the int range.
        int nPlayerLevel = int.Parse(VariableGet("playerLevel", _gtStartingPlayerLevel.ToString()));
        // Only an upper cap is applied. A level of 50 becomes 40, while a negative level passes
        // through unchanged.
        if (nPlayerLevel > _gtMaxPlayerLevel)
        {
            nPlayerLevel = _gtMaxPlayerLevel;
        }

        // Integer division truncates toward zero. Level 27 gives tier 5, level 40 gives tier 8,
        // levels 0 to 4 give tier 0, and level -7 gives tier -1, which none of the tier checks
        // built in UtilsGT_Init satisfies.
        SetQuestVarStartingValue(_gtPlayerTier, nPlayerLevel / _gtLevelsPerTier);
    }

    /// <summary>
    /// Builds one trigger for each nugget tier. It sets the nugget guardians' stats from that
    /// tier's entries when the player's tier matches. The last entry covers every tier above it.
    /// </summary>
    private void UtilsGT_Init()
    {
        // With five entries, this makes five triggers, named UtilsGT_NUGGET_1001 to
        // UtilsGT_NUGGET_1005 on the first call.
        for (int nTier = 0; nTier < _gtNuggetHp.Length; nTier++)
        {
            CreateTrigger("UtilsGT_NUGGET_" + _gtCurrentTrackingIndex, true, false);
            // Tiers 0 to 3 use "==" so each matches exactly one tier. Tier 4 uses ">=" so tiers 4
            // to 8 all match it. For example, tier 6 fires only the fifth trigger and gets 700 HP
            // with 0.700 melee and ranged values.
            TriggerCondition_QuestVarCheck(_gtPlayerTier, nTier < _gtNuggetHp.Length - 1 ? "==" : ">=", nTier);
            TriggerEffect_NuggetStats(_gtNuggetHp[nTier], _gtNuggetMeleeDps[nTier], _gtNuggetRangedDps[nTier]);
            // The index moves on after the trigger is built, so the next tier's CreateTrigger gets
            // a fresh name.
            _gtCurrentTrackingIndex++;
        }
    }

    /// <summary>
    /// The camp and group counters start at 1001, while the force-complete and object counters
    /// start at 1.
    /// </summary>
    private int m_CurrentCampIndex = 1001;
    private int m_CurrentGroupIndex = 1001;
    private int m_CurrentForceCompleteIndex = 1;
    private int m_CurrentObjectIndex = 1;

    private int m_CurrentAreaIndex = 1;
    private int m_MaxPopAllowed = 180;
    private string m_DefaultTerrain = "Greek Coast";

    /// <summary>
    /// These values are passed as the first argument of every west, north and east call in
    /// PostInitSetup.
    /// </summary>
    private int m_WestEnem = 2;
    private int m_NorthEnem = 5;
    private int m_EastEnem = 7;

    /// <summary>
    /// Creates every camp for the west, north and east sides through UtilsCA_MakeCampAtLoc, passing
    /// the same cSpawnerClass each time. Each side's calls share one target string. Each call gives
    /// a unit name, two floats, a position in meters converted by XMetersToFraction and
    /// ZMetersToFraction, a name string ending in _ISDEAD, and a final int. Several calls reuse one
    /// position and name string, so one site hosts more than one unit type. The call order does not
    /// follow the first float value.
    /// </summary>
    private void PostInitSetup(Class cSpawnerClass, ExternalObjectSet objSet)
    {
        // All west calls share this target string of three comma-separated numbers; changing it
        // moves every west call's target at once.
        string strWestTargetLoc = "88,0,345";
        // Four barracks positions, 77,377 through 98,381, are listed here. Each is reused with the
        // same _ISDEAD name by the axeman rows that follow.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(77.0f), ZMetersToFraction(377.0f), "West_Barracks_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(83.0f), ZMetersToFraction(382.0f), "West_Barracks_2_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(91.0f), ZMetersToFraction(381.0f), "West_Barracks_3_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(98.0f), ZMetersToFraction(381.0f), "West_Barracks_4_ISDEAD", 5);

        // Across the four axeman rows, the first float rises through 30, 240, 600 and 960, and the
        // final int rises through 6, 10, 12 and 14.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Axeman", 30.0f, 16.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(77.0f), ZMetersToFraction(377.0f), "West_Barracks_1_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Axeman", 240.0f, 16.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(83.0f), ZMetersToFraction(382.0f), "West_Barracks_2_ISDEAD", 10);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Axeman", 600.0f, 16.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(91.0f), ZMetersToFraction(381.0f), "West_Barracks_3_ISDEAD", 12);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Axeman", 960.0f, 16.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(98.0f), ZMetersToFraction(381.0f), "West_Barracks_4_ISDEAD", 14);

        // The position 71,369 is passed with West_Fortress_1_ISDEAD in every call that names that
        // fortress, including the elephant and nomad rows further down.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Inf_Khopesh_C", 960.0f, 20.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(71.0f), ZMetersToFraction(369.0f), "West_Fortress_1_ISDEAD", 7);

        // The slinger rows use three separate positions near x 39 to 50, each with its own
        // barracks name.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arc_Slinger", 5.0f, 9.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(50.0f), ZMetersToFraction(381.0f), "West_Barracks_5_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arc_Slinger", 360.0f, 15.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(43.0f), ZMetersToFraction(376.0f), "West_Barracks_6_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arc_Slinger", 540.0f, 29.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(39.0f), ZMetersToFraction(366.0f), "West_Barracks_7_ISDEAD", 8);

        // The stables positions sit near x 110 and are shared by the chariot archer and camel
        // rider rows, which use the same _ISDEAD names.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arc_ChariotArcher", 600.0f, 20.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(111.0f), ZMetersToFraction(379.0f), "West_Stables_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arc_ChariotArcher", 900.0f, 20.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(110.0f), ZMetersToFraction(369.0f), "West_Stables_2_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arc_ChariotArcher", 1080.0f, 20.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(111.0f), ZMetersToFraction(358.0f), "West_Stables_3_ISDEAD", 10);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Arch_ElephantArcher", 1040.0f, 41.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(71.0f), ZMetersToFraction(369.0f), "West_Fortress_1_ISDEAD", 6);

        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Cav_CamelRider", 600.0f, 14.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(111.0f), ZMetersToFraction(379.0f), "West_Stables_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Cav_CamelRider", 840.0f, 14.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(110.0f), ZMetersToFraction(369.0f), "West_Stables_2_ISDEAD", 7);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Cav_CamelRider", 1380.0f, 16.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(111.0f), ZMetersToFraction(358.0f), "West_Stables_3_ISDEAD", 10);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Cav_NomadCav_C", 600.0f, 24.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(71.0f), ZMetersToFraction(369.0f), "West_Fortress_1_ISDEAD", 6);
        // Both elephant rows and the nomad row use the fortress position. Their second floats, 54
        // and 71 here against 24 for the nomad row, are the largest of the west's non-siege rows.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Cav_WarElephant", 900.0f, 54.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(71.0f), ZMetersToFraction(369.0f), "West_Fortress_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Cav_EliteElephant_C", 1500.0f, 71.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(71.0f), ZMetersToFraction(369.0f), "West_Fortress_1_ISDEAD", 5);

        // The three siege rows share the position 68,360 and West_Siege_1_ISDEAD. The second float
        // climbs from 90 to 119 to 255.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Sie_SiegeTower", 720.0f, 90.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(68.0f), ZMetersToFraction(360.0f), "West_Siege_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Sie_Catapult", 960.0f, 119.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(68.0f), ZMetersToFraction(360.0f), "West_Siege_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Sie_Trebuchet", 1200.0f, 255.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(68.0f), ZMetersToFraction(360.0f), "West_Siege_1_ISDEAD", 4);

        // This is the only west row for its position 38,326 and the name West_TempleRa_1_ISDEAD.
        UtilsCA_MakeCampAtLoc(m_WestEnem, null, "Eg_Spc_PriestRa", 660.0f, 20.0f, strWestTargetLoc, cSpawnerClass, XMetersToFraction(38.0f), ZMetersToFraction(326.0f), "West_TempleRa_1_ISDEAD", 5);

        // All north calls target this string.
        string strNorthTargetLoc = "305,0,336";
        // Four barracks positions along z 387 are each used by one sparabara row and one spearman
        // row with the same _ISDEAD name.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Sparabara", 0.0f, 12.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(303.0f), ZMetersToFraction(387.0f), "North_Barracks_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Sparabara", 0.0f, 13.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(312.0f), ZMetersToFraction(387.0f), "North_Barracks_2_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Sparabara", 30.0f, 21.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(326.0f), ZMetersToFraction(387.0f), "North_Barracks_3_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Sparabara", 60.0f, 25.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(387.0f), "North_Barracks_4_ISDEAD", 7);

        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Spearman", 0.0f, 18.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(303.0f), ZMetersToFraction(387.0f), "North_Barracks_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Spearman", 0.0f, 18.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(312.0f), ZMetersToFraction(387.0f), "North_Barracks_2_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Spearman", 30.0f, 33.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(326.0f), ZMetersToFraction(387.0f), "North_Barracks_3_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Spearman", 90.0f, 33.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(387.0f), "North_Barracks_4_ISDEAD", 7);

        // The immortal rows alternate between two positions, 289,384 and 336,260, each keeping its
        // own name, so each position gets two calls.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Immortal", 540.0f, 18.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(289.0f), ZMetersToFraction(384.0f), "North_Immortal_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Immortal", 840.0f, 18.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(336.0f), ZMetersToFraction(260.0f), "North_Immortal_2_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Immortal", 1080.0f, 27.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(289.0f), ZMetersToFraction(384.0f), "North_Immortal_1_ISDEAD", 8);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Immortal", 1320.0f, 27.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(336.0f), ZMetersToFraction(260.0f), "North_Immortal_2_ISDEAD", 10);

        // The position 313,327 with North_Fortress_1_ISDEAD is shared by the kardaka, royal guard,
        // royal archer, scythed chariot and palintonon rows.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_Kardaka_C", 780.0f, 31.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(313.0f), ZMetersToFraction(327.0f), "North_Fortress_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Inf_RoyalGuard_C", 1140.0f, 39.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(313.0f), ZMetersToFraction(327.0f), "North_Fortress_1_ISDEAD", 5);

        // The bowman rows reuse positions 334,277 and 334,265. The takabara rows use two further
        // positions near z 257.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_Bowman", 300.0f, 14.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(277.0f), "North_Archery_1_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_Bowman", 900.0f, 21.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(265.0f), "North_Archery_2_ISDEAD", 10);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_Takabara", 540.0f, 14.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(342.0f), ZMetersToFraction(257.0f), "North_Archery_3_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_Takabara", 1080.0f, 21.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(356.0f), ZMetersToFraction(256.0f), "North_Archery_4_ISDEAD", 10);
        // The first float here is 781 and on the chariot row 901, one above the 780 and 900 used
        // elsewhere.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_RoyalArcher_C", 781.0f, 45.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(313.0f), ZMetersToFraction(327.0f), "North_Fortress_1_ISDEAD", 5);

        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_ScythedChariot_C", 901.0f, 55.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(313.0f), ZMetersToFraction(327.0f), "North_Fortress_1_ISDEAD", 5);

        // North_Stables_1 and North_Stables_3 both use 334,277, and North_Stables_2 and
        // North_Stables_4 both use 334,265. These stables rows therefore spawn from only two
        // positions.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_MountedArcher", 540.0f, 27.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(277.0f), "North_Stables_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_MountedArcher", 840.0f, 30.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(265.0f), "North_Stables_2_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_MountedArcher", 1020.0f, 33.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(277.0f), "North_Stables_3_ISDEAD", 7);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Arc_MountedArcher", 1320.0f, 35.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(265.0f), "North_Stables_4_ISDEAD", 8);

        // The asabara and cataphract rows alternate between the same two stables positions as the
        // mounted archers.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Cav_Asabara", 540.0f, 18.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(277.0f), "North_Stables_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Cav_Asabara", 900.0f, 21.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(265.0f), "North_Stables_2_ISDEAD", 7);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Cav_Asabara", 1320.0f, 25.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(277.0f), "North_Stables_3_ISDEAD", 9);

        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Cav_Cataphract", 660.0f, 25.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(265.0f), "North_Stables_2_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Cav_Cataphract", 1020.0f, 33.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(277.0f), "North_Stables_3_ISDEAD", 7);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Cav_Cataphract", 1560.0f, 25.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(334.0f), ZMetersToFraction(265.0f), "North_Stables_4_ISDEAD", 9);

        // The palintonon row has the largest second float of the north calls, 241, and the
        // smallest final int, 3.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Sie_Palintonon", 960.0f, 241.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(313.0f), ZMetersToFraction(327.0f), "North_Fortress_1_ISDEAD", 3);
        // Both magus rows share the position 343,267 and North_Academy_1_ISDEAD. The second row
        // has a later first float and a larger final int.
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Spc_Magus", 600.0f, 20.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(343.0f), ZMetersToFraction(267.0f), "North_Academy_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_NorthEnem, null, "Pe_Spc_Magus", 1080.0f, 30.0f, strNorthTargetLoc, cSpawnerClass, XMetersToFraction(343.0f), ZMetersToFraction(267.0f), "North_Academy_1_ISDEAD", 6);
        // All east calls target this string. Most east positions lie on x 413 and differ only in
        // z.
        string strEastTargetLoc = "395,0,122";
        // Three barracks positions at z 136, 129 and 123 are reused by the axeman and slinger
        // rows. The axeman row with final int 13 uses a fourth position at z 114.
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(136.0f), "East_Barracks_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(129.0f), "East_Barracks_2_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Spearman", 0.0f, 11.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(123.0f), "East_Barracks_3_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Axeman", 60.0f, 17.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(136.0f), "East_Barracks_1_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Axeman", 480.0f, 17.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(129.0f), "East_Barracks_2_ISDEAD", 9);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Axeman", 900.0f, 15.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(114.0f), "East_Barracks_4_ISDEAD", 13);
        // The position 413,188 with East_Fortress_1_ISDEAD is shared by the khopesh, elephant
        // archer, nomad and elephant rows.
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Khopesh_C", 840.0f, 20.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(188.0f), "East_Fortress_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Inf_Khopesh_C", 1080.0f, 29.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(188.0f), "East_Fortress_1_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Arc_Slinger", 0.0f, 16.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(123.0f), "East_Barracks_3_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Arc_Slinger", 480.0f, 23.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(136.0f), "East_Barracks_1_ISDEAD", 8);
        // The stables positions near x 410 to 416 are each used by one chariot archer row and one
        // camel rider row with the same _ISDEAD name.
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Arc_ChariotArcher", 420.0f, 20.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(415.0f), ZMetersToFraction(173.0f), "East_Stables_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Arc_ChariotArcher", 780.0f, 20.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(416.0f), ZMetersToFraction(167.0f), "East_Stables_2_ISDEAD", 8);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Arc_ChariotArcher", 1140.0f, 20.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(410.0f), ZMetersToFraction(166.0f), "East_Stables_3_ISDEAD", 10);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Arch_ElephantArcher", 1140.0f, 41.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(188.0f), "East_Fortress_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Cav_CamelRider", 360.0f, 30.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(415.0f), ZMetersToFraction(173.0f), "East_Stables_1_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Cav_CamelRider", 660.0f, 30.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(416.0f), ZMetersToFraction(167.0f), "East_Stables_2_ISDEAD", 9);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Cav_CamelRider", 900.0f, 30.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(410.0f), ZMetersToFraction(166.0f), "East_Stables_3_ISDEAD", 13);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Cav_NomadCav_C", 600.0f, 23.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(188.0f), "East_Fortress_1_ISDEAD", 6);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Cav_WarElephant", 600.0f, 61.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(188.0f), "East_Fortress_1_ISDEAD", 4);
        // The second float of 93 is the highest of the east calls.
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Cav_EliteElephant_C", 900.0f, 93.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(413.0f), ZMetersToFraction(188.0f), "East_Fortress_1_ISDEAD", 6);
        // Both PriestRa rows share 384,167 and East_TempleRa_1_ISDEAD. The second row's first
        // float, 48, is lower than the first row's 240.
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Spc_PriestRa", 240.0f, 30.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(384.0f), ZMetersToFraction(167.0f), "East_TempleRa_1_ISDEAD", 5);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Spc_PriestRa", 48.0f, 18.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(384.0f), ZMetersToFraction(167.0f), "East_TempleRa_1_ISDEAD", 8);
        // The Set and Ptah priest rows each use one temple position twice. In both pairs the later
        // row has the larger first float, a smaller second float and a final int of 10.
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Spc_PriestSet", 480.0f, 15.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(385.0f), ZMetersToFraction(146.0f), "East_TempleSet_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Spc_PriestSet", 660.0f, 10.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(385.0f), ZMetersToFraction(146.0f), "East_TempleSet_1_ISDEAD", 10);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Spc_PriestPtah", 660.0f, 15.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(378.0f), ZMetersToFraction(181.0f), "East_TemplePtah_1_ISDEAD", 4);
        UtilsCA_MakeCampAtLoc(m_EastEnem, null, "Eg_Spc_PriestPtah", 960.0f, 10.0f, strEastTargetLoc, cSpawnerClass, XMetersToFraction(378.0f), ZMetersToFraction(181.0f), "East_TemplePtah_1_ISDEAD", 10);
    }
}
