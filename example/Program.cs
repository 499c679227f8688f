// The start: does the engine's part for one run of the script. It hands in the host variables
// scenarioFile and playerLevel from the arguments, calls Main() and prints what was built.
using System;
using System.Collections.Generic;

RMScript script = new RMScript();
script.mHostVariables["scenarioFile"] = args.Length > 0 ? args[0] : "";
if (args.Length > 1)
{
    script.mHostVariables["playerLevel"] = args[1];
}

script.Main();

Console.WriteLine(script.mStatusText);
foreach (KeyValuePair<string, int> questVar in script.mQuestVarStartingValues)
{
    Console.WriteLine("Quest variable " + questVar.Key + " starts at " + questVar.Value);
}
foreach (Trigger trigger in script.mTriggers)
{
    Console.WriteLine("Trigger " + trigger.mID + " " + trigger.mName + (trigger.mActive ? " active" : " inactive") + (trigger.mLoop ? ", loop" : "") + (trigger.mPriority > 0 ? ", priority " + trigger.mPriority : ""));
    foreach (string strCondition in trigger.mConditions)
    {
        Console.WriteLine("  if " + strCondition);
    }
    foreach (string strEffect in trigger.mEffects)
    {
        Console.WriteLine("  do " + strEffect);
    }
}
