// Stand-in for the game engine's random-map scripting API, which is a host program that can't be
// had here. It holds only the members that RMScript calls, plus what the start hands in or reads
// back, and it records what the script asks for: host variables, scenario and terrain, placed
// units, armies, groupings, quest variables, triggers with their conditions and effects, and the
// status text. It renders nothing, simulates nothing and solves no placement.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

/// <summary>
/// Records each script call instead of acting on it, storing what was asked in a list, dictionary
/// or field of the RandomMap that a run or test reads back afterwards. An ObjectDef registers
/// itself with the map whose constructor ran last on the thread, so a map must exist before any
/// ObjectDef is made. Activity, priority, conditions and effects always go to the trigger created
/// last, so CreateTrigger must come first. Placing an ObjectDef adds one Unit per item, per count,
/// all at one point. Fractions are scaled by the 512-meter map size, so 0.25 becomes 128.
/// Conditions and effects are kept as text such as "Timer(11)", with numbers written in the
/// invariant culture.
/// </summary>
public enum TerrainPickerRegionType
{
}

public class TerrainData
{
}

public class AnimalCollective
{
}

public class Class
{
    public string mName;

    public Class(string strName)
    {
        mName = strName;
    }
}

public class Constraint
{
    public string mName;

    public Constraint(string strName)
    {
        mName = strName;
    }
}

public class EdgeDistanceConstraint : Constraint
{
    public Area mArea;
    public float mDistance;

    public EdgeDistanceConstraint(string strName, Area area, float fDistance) : base(strName)
    {
        mArea = area;
        mDistance = fDistance;
    }
}

public class ClassDistanceConstraint : Constraint
{
    public Class mClass;
    public float mDistance;

    public ClassDistanceConstraint(string strName, Class cClass, float fDistance) : base(strName)
    {
        mClass = cClass;
        mDistance = fDistance;
    }
}

/// <summary>
/// An area is the point, in meters, that its caller gives.
/// </summary>
public class Area
{
    public float mX;
    public float mZ;

    public Area(float fX, float fZ)
    {
        mX = fX;
        mZ = fZ;
    }
}

public class Unit
{
    public int mID;
    public int mPlayer;
    public string mProtoName;
    public int mObjectDefID;
    public float mX;
    public float mZ;
}

public class Army
{
    public int mID;
    public int mPlayer;
    public string mName;
    public List<int> mUnits = new List<int>();
}

public class Grouping
{
    public int mPlayer;
    public string mGroupingName;
    public string mName;
    public float mX;
    public float mZ;
    public bool mRandomRotation;
}

public class Trigger
{
    public int mID;
    public string mName;
    public bool mActive;
    public bool mRunImmediately;
    public bool mLoop;
    public int mPriority;
    public List<string> mConditions = new List<string>();
    public List<string> mEffects = new List<string>();
}

public class ObjectDef
{
    public int mID;
    public string mName;
    public List<(string strProtoName, int nCount)> mItems = new List<(string, int)>();
    public List<Class> mClasses = new List<Class>();
    public List<Constraint> mConstraints = new List<Constraint>();
    public float mMinDistance;
    public float mMaxDistance;
    private RandomMap mMap;

    public ObjectDef(string strName)
    {
        mMap = RandomMap.sCurrentMap;
        mName = strName;
        mID = mMap.mObjectDefs.Count;
        mMap.mObjectDefs.Add(this);
    }

    public void AddItem(string strProtoName, int nCount, float fClusterDistance)
    {
        mItems.Add((strProtoName, nCount));
    }

    public void AddToClass(Class cClass)
    {
        mClasses.Add(cClass);
    }

    public void AddConstraint(Constraint constraint)
    {
        mConstraints.Add(constraint);
    }

    public void SetMinDistance(float fDistance)
    {
        mMinDistance = fDistance;
    }

    public void SetMaxDistance(float fDistance)
    {
        mMaxDistance = fDistance;
    }

    public void PlaceAtLoc(int playerID, float fXFraction, float fZFraction, int nCount)
    {
        Place(playerID, mMap.XFractionToMeters(fXFraction), mMap.ZFractionToMeters(fZFraction), nCount);
    }

    public void PlaceInArea(int playerID, Area area, int nCount)
    {
        Place(playerID, area.mX, area.mZ, nCount);
    }

    /// <summary>
    /// Returns the ID of the first unit that this object placed for the player, or -1.
    /// </summary>
    public int GetUnitPlacedOfPlayer(int playerID)
    {
        Unit unit = mMap.mUnits.FirstOrDefault(u => u.mObjectDefID == mID && u.mPlayer == playerID);
        return unit == null ? -1 : unit.mID;
    }

    private void Place(int playerID, float fX, float fZ, int nCount)
    {
        for (int i = 0; i < nCount; i++)
        {
            foreach ((string strProtoName, int nItemCount) in mItems)
            {
                for (int j = 0; j < nItemCount; j++)
                {
                    mMap.mUnits.Add(new Unit { mID = mMap.mUnits.Count, mPlayer = playerID, mProtoName = strProtoName, mObjectDefID = mID, mX = fX, mZ = fZ });
                }
            }
        }
    }
}

public abstract class RandomMap
{
    public class ExternalObjectSet
    {
        public Class mClass;
        public int mPlayer;
    }

    // ObjectDef has no map of its own, so it records into the map made last on this thread.
    [ThreadStatic]
    internal static RandomMap sCurrentMap;

    public float mMapSizeMeters = 512.0f;
    public Dictionary<string, string> mHostVariables = new Dictionary<string, string>();
    public string mStatusText = "";
    public string mScenario;
    public string mTerrain;
    public bool mSkipBeautify;
    public ExternalObjectSet mExternalObjects;
    public List<Unit> mUnits = new List<Unit>();
    public List<ObjectDef> mObjectDefs = new List<ObjectDef>();
    public List<Army> mArmies = new List<Army>();
    public List<Grouping> mGroupings = new List<Grouping>();
    public List<Trigger> mTriggers = new List<Trigger>();
    public Dictionary<string, int> mQuestVarStartingValues = new Dictionary<string, int>();

    protected RandomMap()
    {
        sCurrentMap = this;
    }

    public abstract void Main();

    public string VariableGet(string strName, string strDefault)
    {
        return mHostVariables.TryGetValue(strName, out string strValue) ? strValue : strDefault;
    }

    public void SetStatusText(string strText, float fProgress)
    {
        mStatusText = strText;
    }

    public void InitializeFromScenario(string strFile)
    {
        mScenario = strFile;
    }

    public void GetTerrain(string strTerrain)
    {
        mTerrain = strTerrain;
    }

    public void SetSkipBeautify(bool bSkip)
    {
        mSkipBeautify = bSkip;
    }

    public ExternalObjectSet PlaceExternalObjects(Class cClass, int playerID)
    {
        mExternalObjects = new ExternalObjectSet { mClass = cClass, mPlayer = playerID };
        return mExternalObjects;
    }

    public float XFractionToMeters(float fFraction)
    {
        return fFraction * mMapSizeMeters;
    }

    public float ZFractionToMeters(float fFraction)
    {
        return fFraction * mMapSizeMeters;
    }

    public float XMetersToFraction(float fMeters)
    {
        return fMeters / mMapSizeMeters;
    }

    public float ZMetersToFraction(float fMeters)
    {
        return fMeters / mMapSizeMeters;
    }

    public string GetTriggerLocationString(float fX, float fZ)
    {
        return string.Format(CultureInfo.InvariantCulture, "{0},0,{1}", fX, fZ);
    }

    public void GetUnitPosition(int unitID, out float fX, out float fZ)
    {
        fX = mUnits[unitID].mX;
        fZ = mUnits[unitID].mZ;
    }

    public int CreateArmy(int playerID, string strName)
    {
        mArmies.Add(new Army { mID = mArmies.Count, mPlayer = playerID, mName = strName });
        return mArmies.Count - 1;
    }

    public void AddUnitsToArmy(int playerID, int armyID, int objectDefID)
    {
        mArmies[armyID].mUnits.AddRange(mUnits.Where(u => u.mObjectDefID == objectDefID && u.mPlayer == playerID).Select(u => u.mID));
    }

    public void PlaceGrouping(int playerID, string strGroupingName, float fX, float fZ, string strName, bool bRandomRotation)
    {
        mGroupings.Add(new Grouping { mPlayer = playerID, mGroupingName = strGroupingName, mName = strName, mX = fX, mZ = fZ, mRandomRotation = bRandomRotation });
    }

    public void SetQuestVarStartingValue(string strName, int nValue)
    {
        mQuestVarStartingValues[strName] = nValue;
    }

    /// <summary>
    /// Creates a trigger and makes it the current one, which the conditions, effects and settings
    /// below act on.
    /// </summary>
    public int CreateTrigger(string strName, bool bActive, bool bRunImmediately, bool bLoop = false)
    {
        mTriggers.Add(new Trigger { mID = mTriggers.Count, mName = strName, mActive = bActive, mRunImmediately = bRunImmediately, mLoop = bLoop });
        return mTriggers.Count - 1;
    }

    public void SetTriggerActive(bool bActive)
    {
        mTriggers[mTriggers.Count - 1].mActive = bActive;
    }

    public void SetTriggerPriority(int nPriority)
    {
        mTriggers[mTriggers.Count - 1].mPriority = nPriority;
    }

    public void TriggerCondition_Timer(float fSeconds)
    {
        AddCondition("Timer", fSeconds);
    }

    public void TriggerCondition_ArmyDistanceToPoint(int playerID, int armyID, string strLocation, string strOperator, float fDistance)
    {
        AddCondition("ArmyDistanceToPoint", playerID, armyID, strLocation, strOperator, fDistance);
    }

    public void TriggerCondition_PlayerUnitCount(int playerID, string strProtoName, string strOperator, int nCount)
    {
        AddCondition("PlayerUnitCount", playerID, strProtoName, strOperator, nCount);
    }

    public void TriggerCondition_QuestVarCheck(string strName, string strOperator, int nValue)
    {
        AddCondition("QuestVarCheck", strName, strOperator, nValue);
    }

    public void TriggerCondition_PlayerPopulation(int playerID, string strOperator, int nCount)
    {
        AddCondition("PlayerPopulation", playerID, strOperator, nCount);
    }

    public void TriggerEffect_ArmyMove(int playerID, int armyID, string strLocation, string strWholeArmy, int nLoopTriggerID = -1)
    {
        AddEffect("ArmyMove", playerID, armyID, strLocation, strWholeArmy, nLoopTriggerID);
    }

    public void TriggerEffect_ArmyDeploy(int playerID, int armyID, string strProtoName, string strLocation, int nCount, string strBreakLock)
    {
        AddEffect("ArmyDeploy", playerID, armyID, strProtoName, strLocation, nCount, strBreakLock);
    }

    public void TriggerEffect_FireEvent(int triggerID)
    {
        AddEffect("FireEvent", triggerID);
    }

    public void TriggerEffect_NuggetStats(float fHitPoints, float fMeleeDps, float fRangedDps)
    {
        AddEffect("NuggetStats", fHitPoints, fMeleeDps, fRangedDps);
    }

    private void AddCondition(string strName, params object[] args)
    {
        mTriggers[mTriggers.Count - 1].mConditions.Add(Describe(strName, args));
    }

    private void AddEffect(string strName, params object[] args)
    {
        mTriggers[mTriggers.Count - 1].mEffects.Add(Describe(strName, args));
    }

    // The readable form that a run prints and a test looks for, e.g. "Timer(11)".
    private static string Describe(string strName, object[] args)
    {
        return strName + "(" + string.Join(", ", args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture))) + ")";
    }
}
