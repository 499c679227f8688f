/*
 * Runs RMScript through Main with host variables set as the start would, or calls its private camp
 * builders directly on a new script, then checks what the stub map recorded. Run fills
 * scenarioFile and, when given, playerLevel; Call invokes a private method by name through
 * reflection; Find picks one trigger by name. The stub stores conditions and effects as text, so
 * the assertions compare exact strings, and argument order and number formatting matter. Each test
 * builds its own script because stub IDs are list positions that keep counting within a map.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

public class RMScriptTests
{
    private static RMScript Run(string strScenarioFile, string strPlayerLevel = null)
    {
        // A new script becomes the map that ObjectDefs register with, so it has to be built before
        // Main places anything.
        RMScript script = new RMScript();
        script.mHostVariables["scenarioFile"] = strScenarioFile;
        // Leaving playerLevel out, rather than setting it to null, lets the script fall back on
        // its own default, which the null case of the tier theory checks.
        if (strPlayerLevel != null)
        {
            script.mHostVariables["playerLevel"] = strPlayerLevel;
        }
        script.Main();
        return script;
    }

    // The camp builders are private, as the engine only calls Main().
    private static int Call(RMScript script, string strMethod, params object[] args)
    {
        // Invoke needs arguments whose runtime types match the parameters exactly and does not
        // widen or convert them, so callers pass float literals with an f suffix; the result is
        // unboxed, so the method must return int.
        return (int)typeof(RMScript).GetMethod(strMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(script, args);
    }

    private static Trigger Find(RandomMap map, string strName)
    {
        // Single throws when no trigger or more than one trigger has the name, so each lookup also
        // checks that the name is unique.
        return map.mTriggers.Single(t => t.mName == strName);
    }

    // Job 1
    [Fact]
    public void Main_BuildsEveryCampOfPostInitSetup()
    {
        RMScript script = Run("test.scn", "12");

        Assert.Equal("Done.", script.mStatusText);
        Assert.Equal("test.scn", script.mScenario);
        Assert.Equal("Greek Coast", script.mTerrain);
        Assert.Equal("questTargets", script.mExternalObjects.mClass.mName);
        // 26 + 33 + 26 armies for players 2, 5 and 7 make 85, the same count as the spawn triggers
        // expected here.
        Assert.Equal(85, script.mTriggers.Count(t => t.mName.EndsWith("_TRIGGER_SPAWN")));
        // Comparing the trigger count with the distinct name count fails on any repeated trigger
        // name.
        Assert.Equal(script.mTriggers.Count, script.mTriggers.Select(t => t.mName).Distinct().Count());
        Assert.Equal(new Dictionary<int, int> { { 2, 26 }, { 5, 33 }, { 7, 26 } }, script.mArmies.GroupBy(a => a.mPlayer).ToDictionary(g => g.Key, g => g.Count()));
        // The stub adds units only when an ObjectDef is placed, so an empty list means this run
        // placed no objects that way.
        Assert.Empty(script.mUnits);

        // The first West barracks camp has no factory, so no distance condition, and no delay.
        Trigger move = Find(script, "UtilsCA_CAMPL_1001_TRIGGER_MOVE");
        Trigger spawn = Find(script, "UtilsCA_CAMPL_1001_TRIGGER_SPAWN");
        // The location "88,0,345" is the stub's x,0,z form; the trailing -1 is the loop-trigger
        // argument with no loop trigger named.
        Assert.Equal(new[] { "ArmyMove(2, 0, 88,0,345, true, -1)" }, move.mEffects);
        Assert.True(spawn.mActive);
        Assert.Equal(0, spawn.mPriority);
        Assert.Equal(new[] { "Timer(11)", "PlayerUnitCount(2, Eg_Inf_Spearman, <, 5)", "QuestVarCheck(West_Barracks_1_ISDEAD, ==, 0)", "PlayerPopulation(2, <, 180)", "QuestVarCheck(ATTACK_COMPLETE, ==, 0)" }, spawn.mConditions);
        // The spawn's last effect fires the move trigger, so every deploy is followed by the move
        // to the target.
        Assert.Equal(new[] { "ArmyDeploy(2, 0, Eg_Inf_Spearman, 77,0,377, 1, true)", "FireEvent(" + move.mID + ")" }, spawn.mEffects);
        Assert.DoesNotContain(script.mTriggers, t => t.mName == "UtilsCA_CAMPL_1001_TRIGGER_START");

        // The first axeman camp starts after 30 seconds.
        Trigger delayedSpawn = Find(script, "UtilsCA_CAMPL_1005_TRIGGER_SPAWN");
        Trigger start = Find(script, "UtilsCA_CAMPL_1005_TRIGGER_START");
        // The spawn starts inactive, and the start trigger activates it by firing its ID after the
        // 30-second timer.
        Assert.False(delayedSpawn.mActive);
        Assert.Equal(new[] { "Timer(30)" }, start.mConditions);
        Assert.Equal(new[] { "FireEvent(" + delayedSpawn.mID + ")" }, start.mEffects);
    }

    [Fact]
    public void Main_WithoutScenarioFile_FailsBeforeAnySetup()
    {
        // An empty scenarioFile is what the start hands in when no argument is given.
        RMScript script = Run("");

        Assert.Equal("Failed to load. Invalid scenarioFile.", script.mStatusText);
        Assert.Null(script.mScenario);
        Assert.Null(script.mTerrain);
        Assert.Empty(script.mArmies);
        Assert.Empty(script.mTriggers);
    }

    // Job 2
    [Theory]
    [InlineData(null, 4)]
    [InlineData("7", 1)]
    [InlineData("45", 8)]
    public void Main_SetsPlayerTierFromCappedLevel(string strPlayerLevel, int nTier)
    {
        Assert.Equal(nTier, Run("test.scn", strPlayerLevel).mQuestVarStartingValues["GT_PlayerTier"]);
    }

    [Fact]
    public void Main_BuildsOneNuggetTriggerPerTier()
    {
        List<Trigger> nuggets = Run("test.scn").mTriggers.Where(t => t.mName.StartsWith("UtilsGT_NUGGET_")).ToList();

        Assert.Equal(new[] { "UtilsGT_NUGGET_1001", "UtilsGT_NUGGET_1002", "UtilsGT_NUGGET_1003", "UtilsGT_NUGGET_1004", "UtilsGT_NUGGET_1005" }, nuggets.Select(t => t.mName));
        Assert.All(nuggets, t => Assert.True(t.mActive));
        Assert.Equal(new[] { "QuestVarCheck(GT_PlayerTier, ==, 1)" }, nuggets[1].mConditions);
        Assert.Equal(new[] { "NuggetStats(180, 0.18, 0.15)" }, nuggets[1].mEffects);
        Assert.Equal(new[] { "QuestVarCheck(GT_PlayerTier, >=, 4)" }, nuggets[4].mConditions);
        Assert.Equal(new[] { "NuggetStats(700, 0.7, 0.7)" }, nuggets[4].mEffects);
    }

    // Jobs 3 and 5
    [Fact]
    public void CampAtLoc_WithEveryOption_BuildsFactoryLoopStartAndGrouping()
    {
        RMScript script = new RMScript();
        Class spawners = new Class("spawners");
        List<Constraint> constraints = new List<Constraint> { new ClassDistanceConstraint("apart", spawners, 5.0f) };

        // Factory fractions 200/512 and 300/512 turn into 200 and 300 meters in the stub; the
        // argument list must match the private method's parameter types one for one.
        int nSpawnID = Call(script, "Core_MakeCampAtLoc", 3, "Factory", "Unit", 10.0f, 5.0f, "100,0,100", true, spawners, 200.0f / 512, 300.0f / 512, "Tent", 2.0f, 3.0f, true, "QUEST", 4, constraints, 1.0f, 2.0f, 25.0f, -1);

        Trigger spawn = Find(script, "UtilsCA_CAMPL_1001_TRIGGER_SPAWN");
        Trigger loop = Find(script, "UtilsCA_CAMPL_1001_TRIGGER_LOOP");
        Assert.Equal(spawn.mID, nSpawnID);
        Assert.Equal(constraints, script.mObjectDefs.Single().mConstraints);
        Unit factory = script.mUnits.Single();
        Assert.Equal((3, "Factory", 200.0f, 300.0f), (factory.mPlayer, factory.mProtoName, factory.mX, factory.mZ));
        // Army 1 holds the factory's unit, while army 0 is the one the move and deploy effects
        // use.
        Assert.Equal(new[] { factory.mID }, script.mArmies[1].mUnits);
        Assert.Equal(4, spawn.mPriority);
        Assert.False(spawn.mActive);
        // The distance condition is checked against the factory army at the factory's point,
        // 200,0,300, with the 10 passed as the fourth argument.
        Assert.Contains("ArmyDistanceToPoint(3, 1, 200,0,300, <, 10)", spawn.mConditions);
        Assert.Contains("PlayerUnitCount(3, Unit, <, 4)", spawn.mConditions);
        Assert.Contains("QuestVarCheck(QUEST, ==, 0)", spawn.mConditions);
        Assert.Equal(new[] { "FireEvent(" + nSpawnID + ")" }, Find(script, "UtilsCA_CAMPL_1001_TRIGGER_START").mEffects);
        Assert.True(loop.mLoop);
        Assert.Equal(new[] { "Timer(25)" }, loop.mConditions);
        // The move names the loop trigger's ID in place of -1, linking the move to the repeating
        // 25-second timer.
        Assert.Equal(new[] { "ArmyMove(3, 0, 100,0,100, true, " + loop.mID + ")" }, Find(script, "UtilsCA_CAMPL_1001_TRIGGER_MOVE").mEffects);
        Grouping tent = script.mGroupings.Single();
        // The expected grouping point is the factory point shifted by the 2 and 3 passed after
        // "Tent".
        Assert.Equal(("Tent", "UtilsCA_CAMPL_1001_GROUP_1001", 202.0f, 303.0f, true), (tent.mGroupingName, tent.mName, tent.mX, tent.mZ, tent.mRandomRotation));

        // A second camp without a factory shares the first camp's deploy army, and gets new names.
        Call(script, "Core_MakeCampAtLoc", 3, null, "Unit", 0.0f, 8.0f, "100,0,100", false, spawners, 0.25f, 0.5f, "Tent", 0.0f, 0.0f, false, null, 0, null, 0.0f, 0.0f, 0.0f, 0);

        Trigger sharedSpawn = Find(script, "UtilsCA_CAMPL_1002_TRIGGER_SPAWN");
        Assert.Equal(2, script.mArmies.Count);
        Assert.DoesNotContain(sharedSpawn.mConditions, c => c.StartsWith("ArmyDistanceToPoint"));
        // Fractions 0.25 and 0.5 of the 512-meter map give the deploy location 128,0,256.
        Assert.Contains("ArmyDeploy(3, 0, Unit, 128,0,256, 1, true)", sharedSpawn.mEffects);
        Assert.Equal("UtilsCA_CAMPL_1002_GROUP_1002", script.mGroupings[1].mName);
    }

    // Job 4
    [Fact]
    public void CampInArea_WithoutAreaOrFactory_BuildsNothing()
    {
        RMScript script = new RMScript();
        Class spawners = new Class("spawners");

        // A null area or an empty factory name both give -1; the asserts that follow check that
        // nothing was recorded.
        Assert.Equal(-1, Call(script, "Core_MakeCampInArea", 4, "Factory", "Unit", 0.0f, 12.0f, "1,0,1", false, spawners, null, 0.0f, 0.0f, null, 0.0f, 0.0f, false, null, 5, -1));
        Assert.Equal(-1, Call(script, "Core_MakeCampInArea", 4, "", "Unit", 0.0f, 12.0f, "1,0,1", false, spawners, new Area(1.0f, 1.0f), 0.0f, 0.0f, null, 0.0f, 0.0f, false, null, 5, -1));
        Assert.Empty(script.mArmies);
        Assert.Empty(script.mTriggers);
        Assert.Empty(script.mObjectDefs);

        // With an area and a factory name the same call succeeds, and its name still gets suffix
        // 1001, since the failed calls used up no number.
        Call(script, "Core_MakeCampInArea", 4, "Factory", "Unit", 0.0f, 12.0f, "1,0,1", false, spawners, new Area(1.0f, 1.0f), 0.0f, 0.0f, null, 0.0f, 0.0f, false, null, 5, -1);
        Assert.Contains(script.mTriggers, t => t.mName == "UtilsCA_CAMPA_1001_TRIGGER_SPAWN");
    }

    [Fact]
    public void CampInArea_PlacesFactoryAtAreaWithCapLoopAndGrouping()
    {
        RMScript script = new RMScript();

        int nSpawnID = Call(script, "Core_MakeCampInArea", 4, "Factory", "Unit", 0.0f, 12.0f, "1,0,1", true, new Class("spawners"), new Area(100.0f, 200.0f), 0.0f, 3.0f, "Tent", 1.0f, 2.0f, false, "QUEST", 5, -1);

        // The returned value is the spawn trigger's ID, which is also its index in mTriggers.
        Trigger spawn = script.mTriggers[nSpawnID];
        Trigger loop = Find(script, "UtilsCA_CAMPA_1001_TRIGGER_LOOP");
        Unit factory = script.mUnits.Single();
        Assert.Equal((4, 100.0f, 200.0f), (factory.mPlayer, factory.mX, factory.mZ));
        Assert.Equal(new[] { "UtilsCA_CAMPA_1001_CLASS" }, script.mObjectDefs.Single().mConstraints.Select(c => c.mName));
        Assert.Equal("UtilsCA_CAMPA_1001_TRIGGER_SPAWN", spawn.mName);
        Assert.Contains("ArmyDistanceToPoint(4, 1, 100,0,200, <, 10)", spawn.mConditions);
        Assert.Contains("PlayerUnitCount(4, Unit, <, 5)", spawn.mConditions);
        Assert.Equal(new[] { "Timer(19)" }, loop.mConditions);
        Assert.Equal(new[] { "ArmyMove(4, 0, 1,0,1, true, " + loop.mID + ")" }, Find(script, "UtilsCA_CAMPA_1001_TRIGGER_MOVE").mEffects);
        Grouping tent = script.mGroupings.Single();
        // The grouping is expected at the area point, 100 by 200, shifted by the 1 and 2 given
        // after "Tent".
        Assert.Equal(("UtilsCA_CAMPA_1001_GROUP_1001", 101.0f, 202.0f, false), (tent.mName, tent.mX, tent.mZ, tent.mRandomRotation));
    }
}
