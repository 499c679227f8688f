using System;
using System.Collections.Generic;

public partial class RMScript : RandomMap {

	/// <summary>
	/// Places one factory in spawnArea and builds its spawn, move and optional loop and start
	/// triggers. Returns the spawn trigger ID, or -1 if nothing was built.
	/// </summary>
	int Core_MakeCampInArea(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval,string strTargetLoc, bool bForceArmy, Class cSpawnerClass, Area spawnArea, float nEdgeDist, float nClassDist, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, int nPredefinedArmyID) 
	{
        // Returns before any army or trigger is created, and before the camp index advances.
        if (spawnArea == null || String.IsNullOrEmpty(strFactoryUnit))
        {
            return -1;
        }

		float fLocationX = 0.0f;
		float fLocationZ = 0.0f;

		string strCampPrefix = "UtilsCA_CAMPA_";
		string strBreakLock = "true";

		string strSpawnAreaTriggerLocation = null;

		int SpawnedForceLoopTrigger = -1;
		int MoveTrigger = -1;
		int TriggerID = -1;

		// -1 creates a new deploy army for this camp. Any other ID shares an existing army, so
		// moves from this camp also apply to that army's other units.
		int nArmyDeployID = nPredefinedArmyID;
		if (nArmyDeployID == -1)
		{
			nArmyDeployID = CreateArmy(playerID, strCampPrefix + m_CurrentCampIndex + "_ARMY_DEPLOY");
		}
		ObjectDef FactoryObject = new ObjectDef(strCampPrefix + m_CurrentCampIndex + "_FACTORY");
		FactoryObject.AddItem(strFactoryUnit, 1, 0.0f);
		FactoryObject.AddToClass(cSpawnerClass);

		if (nEdgeDist > 0f)
		{
			Constraint edgeDisjointConstraint = new EdgeDistanceConstraint(strCampPrefix + m_CurrentCampIndex + "_EDGE", spawnArea, nEdgeDist);  
			FactoryObject.AddConstraint(edgeDisjointConstraint);  
		}

		if (nClassDist > 0f)
		{
			Constraint classDisjointConstraint = new ClassDistanceConstraint(strCampPrefix + m_CurrentCampIndex + "_CLASS", cSpawnerClass, nClassDist);  
			FactoryObject.AddConstraint(classDisjointConstraint);  
		}

		FactoryObject.PlaceInArea(playerID, spawnArea, 1);
		// The deploy point and decoration use where the factory actually landed, not a chosen
		// point.
		GetUnitPosition(FactoryObject.GetUnitPlacedOfPlayer(playerID), out fLocationX, out fLocationZ);
		strSpawnAreaTriggerLocation = GetTriggerLocationString(fLocationX, fLocationZ);
		
		int nArmySpawnID = CreateArmy(playerID, strCampPrefix + m_CurrentCampIndex + "_ARMY_SPAWN");
		AddUnitsToArmy(playerID, nArmySpawnID, FactoryObject.mID);

		//grouping for decoration
		if (!String.IsNullOrEmpty(strCampGrouping))
		{
			UtilsAH_AddGrouping(playerID, strCampGrouping, fLocationX + offsetX, fLocationZ + offsetZ, strCampPrefix, m_CurrentCampIndex, bRotate);
		}

		//set up movement
		
		if(!String.IsNullOrEmpty(strTargetLoc))
		{
			if (bForceArmy)
			{
				// Set up force loop
				SpawnedForceLoopTrigger = CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_LOOP",false,false,true);
				
				TriggerCondition_Timer(19f); // Loop moves the army a little more often
				
				// The loop moves the whole deploy army every 19 seconds, including units deployed
				// earlier.
				TriggerEffect_ArmyMove(playerID, nArmyDeployID, strTargetLoc, "true"); // Move the entire army, NOT JUST THE UNIT WE DEPLOY
			}

			// The move trigger has no condition of its own. The spawn trigger fires it after each
			// deploy.
			MoveTrigger = CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
				
			TriggerEffect_ArmyMove(playerID, nArmyDeployID, strTargetLoc, "true", SpawnedForceLoopTrigger); // Move the entire deploy army, not just the unit we deploy
		}

		//DeployTrigger - triggered from spawnerTrigger
		//if not already created, new army will always spawn
		//units only move when not already near a trail or another unit (doesn't apply to predefinedArmyMove)
		TriggerID = CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false,true);
		
		TriggerCondition_Timer(nSpawnInterval);

		if (nArmySpawnID > -1)
		{
			//not within 10 metres of factory.
			TriggerCondition_ArmyDistanceToPoint(playerID, nArmySpawnID, strSpawnAreaTriggerLocation, "<", 10f);
		}

		if (MaintainCount > 0)
		{
			// Zero or less adds no cap.
			TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
		}
                        
		//Quest Var Condition
		if(!String.IsNullOrEmpty(strReqQuestVar))
		{
			// Deploying only runs while this quest variable is 0.
			TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
		}

		TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
		// Setting ATTACK_COMPLETE nonzero stops deploying at every camp, since all camps check the
		// same quest variable.
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		
		TriggerEffect_ArmyDeploy(playerID, nArmyDeployID, strDeployUnit, strSpawnAreaTriggerLocation, 1, strBreakLock); //Deploy through the deploy army to get around existing unit checks
				
		if (MoveTrigger > -1)
		{
			TriggerEffect_FireEvent(MoveTrigger);
		}

		// SetTriggerActive acts on the spawn trigger only because it runs before the start trigger
		// is created. After nStartDelay the start trigger fires the spawn trigger by ID.
		if (nStartDelay > 0f)
		{
			//Set inactive
			SetTriggerActive(false);
		
			CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_START", true, false);
			TriggerCondition_Timer(nStartDelay);
			TriggerEffect_FireEvent(TriggerID);
		}

      	// Every name above uses this index, so it must advance only after the whole camp is built
      	// to keep names unique per camp.
      	m_CurrentCampIndex++;

		return TriggerID;
	}

	/// <summary>
	/// Same as the in-area camp, but the factory is optional and placed at a location. This never
	/// returns -1 early.
	/// </summary>
	int Core_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, bool bForceArmy, Class cSpawnerClass, float locX, float locZ, string strCampGrouping, float offsetX, float offsetZ, bool bRotate, string strReqQuestVar, int MaintainCount, List<Constraint> factoryConstraints, float minFactoryDistance, float maxFactoryDistance, float nLoopDelay, int nPredefinedArmyID) 
	{
		float fLocationX = 0.0f;
		float fLocationZ = 0.0f;

		string strCampPrefix = "UtilsCA_CAMPL_";
		string strBreakLock = "true";
		string strSpawnAreaTriggerLocation = null;

		int SpawnedForceLoopTrigger = -1;
		int MoveTrigger = -1;
		int TriggerID = -1;
		int nArmySpawnID = -1;

		int nArmyDeployID = nPredefinedArmyID;
		if (nArmyDeployID == -1)
		{
			nArmyDeployID = CreateArmy(playerID, strCampPrefix + m_CurrentCampIndex + "_ARMY_DEPLOY");
		}

		if (!String.IsNullOrEmpty(strFactoryUnit))
		{
			ObjectDef FactoryObject = new ObjectDef(strCampPrefix + m_CurrentCampIndex + "_FACTORY");
			FactoryObject.AddItem(strFactoryUnit, 1, 0.0f);
			FactoryObject.SetMinDistance(minFactoryDistance);
			FactoryObject.SetMaxDistance(maxFactoryDistance);
			FactoryObject.AddToClass(cSpawnerClass);

			if (factoryConstraints != null) 
			{
				foreach (Constraint newConstraint in factoryConstraints) 
				{
					FactoryObject.AddConstraint(newConstraint);
				}
			}

			FactoryObject.PlaceAtLoc(playerID,locX,locZ,1);
			GetUnitPosition(FactoryObject.GetUnitPlacedOfPlayer(playerID), out fLocationX, out fLocationZ);
			strSpawnAreaTriggerLocation = GetTriggerLocationString(fLocationX, fLocationZ);

			nArmySpawnID = CreateArmy(playerID, strCampPrefix + m_CurrentCampIndex + "_ARMY_SPAWN");
			AddUnitsToArmy(playerID, nArmySpawnID, FactoryObject.mID);
		}
		else
		{
			// Without a factory there is no spawn army, so the distance condition below is
			// skipped. locX and locZ are then treated as map fractions.
			fLocationX = XFractionToMeters(locX);
			fLocationZ = ZFractionToMeters(locZ);
			strSpawnAreaTriggerLocation = GetTriggerLocationString(fLocationX, fLocationZ);
		}

		//grouping for decoration
		if (!String.IsNullOrEmpty(strCampGrouping))
		{
			UtilsAH_AddGrouping(playerID, strCampGrouping, fLocationX+offsetX, fLocationZ+offsetZ, strCampPrefix, m_CurrentCampIndex, bRotate);
		}

		//set up movement
		if (!String.IsNullOrEmpty(strTargetLoc))
		{
			if (bForceArmy)
			{
				// Set up force loop
				SpawnedForceLoopTrigger = CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_LOOP",false,false,true);
				
				// The loop period comes from the caller here, instead of the fixed 19 seconds of
				// the in-area camp.
				TriggerCondition_Timer(nLoopDelay); // wait nLoopDelay before moving the force

				TriggerEffect_ArmyMove(playerID, nArmyDeployID, strTargetLoc, "true"); // Move the entire deploy army, even if a unit is already deployed from it
			}

			MoveTrigger = CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_MOVE", false, false);
				
			TriggerEffect_ArmyMove(playerID, nArmyDeployID, strTargetLoc, "true", SpawnedForceLoopTrigger); // Move the entire deploy army, not just the unit we deploy
		}

		//DeployTrigger - triggered from spawnerTrigger
		//if not already created, new army will always spawn
		//units only move when not already near a trail or another unit (doesn't apply to predefinedArmyMove)
		TriggerID = CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_SPAWN", true, false,true);

		// If nSpawnInterval is 5 seconds or less, increase the script priority to avoid sleep conflicts where the trigger doesn't fire, or fires only once
		if (nSpawnInterval <= 5f)
		{
			SetTriggerPriority(4); // Increased priority
		}
		
		TriggerCondition_Timer(nSpawnInterval);

		if (nArmySpawnID > -1)
		{
			//not within 10 metres of the spawn trigger factory.
			TriggerCondition_ArmyDistanceToPoint(playerID, nArmySpawnID, strSpawnAreaTriggerLocation, "<", 10f);
		}

		if (MaintainCount > 0)
		{
			TriggerCondition_PlayerUnitCount(playerID, strDeployUnit, "<", MaintainCount);
		}
			
		//Quest Var Condition
		if(!String.IsNullOrEmpty(strReqQuestVar))
		{
			TriggerCondition_QuestVarCheck(strReqQuestVar, "==", 0);
		}

		TriggerCondition_PlayerPopulation(playerID, "<", m_MaxPopAllowed);
		TriggerCondition_QuestVarCheck("ATTACK_COMPLETE", "==", 0);
		
		TriggerEffect_ArmyDeploy(playerID, nArmyDeployID, strDeployUnit, strSpawnAreaTriggerLocation, 1, strBreakLock); //Deploy through the deploy army to get around existing unit checks
				
		if (MoveTrigger > -1)
		{
			TriggerEffect_FireEvent(MoveTrigger);
		}

		if (nStartDelay > 0f)
		{
			//Set inactive
			SetTriggerActive(false);
		
			CreateTrigger(strCampPrefix + m_CurrentCampIndex + "_TRIGGER_START", true, false);
			TriggerCondition_Timer(nStartDelay);
			TriggerEffect_FireEvent(TriggerID);
		}

      	m_CurrentCampIndex++;

		return TriggerID;
	}

	/// <summary>
	/// The short form that PostInitSetup uses: no factory options, no force loop, no decoration
	/// and a new deploy army. locX and locZ are map fractions. Returns the spawn trigger ID.
	/// </summary>
	int UtilsCA_MakeCampAtLoc(int playerID, string strFactoryUnit, string strDeployUnit, float nStartDelay, float nSpawnInterval, string strTargetLoc, Class cSpawnerClass, float locX, float locZ, string strReqQuestVar, int MaintainCount)
	{
		return Core_MakeCampAtLoc(playerID, strFactoryUnit, strDeployUnit, nStartDelay, nSpawnInterval, strTargetLoc, false, cSpawnerClass, locX, locZ, null, 0.0f, 0.0f, false, strReqQuestVar, MaintainCount, null, 0.0f, 0.0f, 0.0f, -1);
	}

	/// <summary>
	/// Places a decoration grouping for a camp at a point in meters, turned at random when bRotate
	/// is set. Its name holds the camp prefix, the camp index and the group index.
	/// </summary>
	void UtilsAH_AddGrouping(int playerID, string strGroupingName, float fLocationX, float fLocationZ, string strCampPrefix, int nCampIndex, bool bRotate)
	{
		PlaceGrouping(playerID, strGroupingName, fLocationX, fLocationZ, strCampPrefix + nCampIndex + "_GROUP_" + m_CurrentGroupIndex, bRotate);
		m_CurrentGroupIndex++;
	}

	public override void Main() {
		UtilsGT_PreInit();

		SetStatusText("", 0.01f);

		string file = VariableGet("scenarioFile", "");
         
		// An empty scenarioFile stops the script before any setup runs.
		if (String.IsNullOrEmpty(file))
		{
			SetStatusText("Failed to load. Invalid scenarioFile.", 1f);
			return;
		}

		PreInitSetup();

		GetTerrain(m_DefaultTerrain);			

		// Set up for specific map-type
		InitializeFromScenario(file);
		SetSkipBeautify(true);
                      
		Class QuestTargets = new Class("questTargets");
		
		Constraint targetConstraint = new ClassDistanceConstraint("quest target constraint", QuestTargets, 30.0f);  

		ExternalObjectSet externalSet = PlaceExternalObjects(QuestTargets, 0);

		UtilsGT_Init();
		
		FinishMapVisuals();
		
		PostInitSetup(QuestTargets, externalSet);
		
		SetStatusText("Done.", 1f);
	}
	
	void PreInitSetup() {
	}
	
	void FinishMapVisuals() {
	}
}
