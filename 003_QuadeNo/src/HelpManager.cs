using System;
using System.Collections.Generic;
using data;

/// <summary>
/// Runs the guide: a module starts when its condition happens, its steps move on as their
/// conditions happen, and the module in progress is saved on the server (game setting
/// HelpModule: the module id, and the step as text) so a broken guide can continue after the
/// role data is loaded again.
/// </summary>
public class HelpManager
{
    /// <summary>
    /// Guide modules start only once the role data allowed it.
    /// </summary>
    public static bool OPEN_HELP = false;

    private static HelpManager instance;

    public static HelpManager Instance()
    {
        if (instance == null)
        {
            instance = new HelpManager();
        }

        return instance;
    }

    private List<HelpModule> allModules = new List<HelpModule>();

    private List<uint> finishedModuleIds = new List<uint>();

    private HelpModule nowModule;

    private int nowStepIndex;

    private uint storedModuleId;

    private int storedStepIndex;

    public bool IsInHelp()
    {
        return nowModule != null;
    }

    public HelpModule GetNowModule()
    {
        return nowModule;
    }

    public HelpStep GetNowHelpStep()
    {
        if (nowModule == null || nowStepIndex >= nowModule.steps.Count)
        {
            return null;
        }

        return nowModule.steps[nowStepIndex];
    }

    /// <summary>
    /// Starts the first unfinished module whose condition this is; true when one started.
    /// </summary>
    public bool OnModuleTrigger(HelpModuleTriggerCondition cond)
    {
        if (!OPEN_HELP || IsInHelp())
        {
            return false;
        }

        for (int i = 0; i < allModules.Count; i++)
        {
            HelpModule module = allModules[i];
            if (finishedModuleIds.Contains(module.id) || module.moduleCond == null)
            {
                continue;
            }

            if (module.moduleCond.condType == cond.condType && IsSameValue(module.moduleCond.condValue, cond.condValue))
            {
                StartModule(module, 0);
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Moves to the next step when the step's condition happened and it is not the last step.
    /// </summary>
    public void OnStepTrigger(HelpStepTriggerCondition cond)
    {
        HelpStep step = GetNowHelpStep();
        if (step == null || nowStepIndex + 1 >= nowModule.steps.Count || !IsStepMet(step, cond))
        {
            return;
        }

        nowStepIndex++;
        SaveNowModuleAndStep();
    }

    /// <summary>
    /// Ends the module when the condition of its last step happened.
    /// </summary>
    public void OnFinishStepTrigger(HelpStepTriggerCondition cond)
    {
        HelpStep step = GetNowHelpStep();
        if (step == null || nowStepIndex + 1 < nowModule.steps.Count || !IsStepMet(step, cond))
        {
            return;
        }

        finishedModuleIds.Add(nowModule.id);
        nowModule = null;
        nowStepIndex = 0;
        DeleteHelpModuleWithClientSaveData();
        GSNetManager.Instance.SendCGDelGameSettingReq((uint)EClientSaveData.HelpModule);
    }

    /// <summary>
    /// True when a module was saved in progress and is not running now.
    /// </summary>
    public bool HasBrokenHelp()
    {
        return !IsInHelp() && storedModuleId != 0;
    }

    /// <summary>
    /// Runs the saved module again from its saved step.
    /// </summary>
    public void ContinueStoredHelp()
    {
        for (int i = 0; i < allModules.Count; i++)
        {
            if (allModules[i].id == storedModuleId && storedStepIndex < allModules[i].steps.Count)
            {
                StartModule(allModules[i], storedStepIndex);
                return;
            }
        }
    }

    /// <summary>
    /// Takes the module and step saved on the server from the role's game settings.
    /// </summary>
    public void SetStoredModuleAndStep()
    {
        PBGameSetting setting = HeroData.Instance.GameSettingGetValue(EClientSaveData.HelpModule);
        if (setting != null)
        {
            storedModuleId = setting.int_val;
            int.TryParse(setting.str_val, out storedStepIndex);
        }
    }

    /// <summary>
    /// Forgets the module and step that the client holds.
    /// </summary>
    public void DeleteHelpModuleWithClientSaveData()
    {
        storedModuleId = 0;
        storedStepIndex = 0;
    }

    private void StartModule(HelpModule module, int stepIndex)
    {
        nowModule = module;
        nowStepIndex = stepIndex;
        SaveNowModuleAndStep();
    }

    private void SaveNowModuleAndStep()
    {
        GSNetManager.Instance.SendCGSetGameSettingReq((uint)EClientSaveData.HelpModule, nowModule.id, nowStepIndex.ToString());
    }

    private static bool IsStepMet(HelpStep step, HelpStepTriggerCondition cond)
    {
        return step.nextStepCond != null && step.nextStepCond.condType == cond.condType
            && IsSameValue(step.nextStepCond.condValue, cond.condValue);
    }

    /// <summary>
    /// A condition without a value is met by any value; numbers and enums compare by number.
    /// </summary>
    private static bool IsSameValue(object expected, object got)
    {
        if (expected == null)
        {
            return true;
        }

        if (got == null)
        {
            return false;
        }

        if (expected is string || got is string)
        {
            return expected.Equals(got);
        }

        return Convert.ToInt64(expected) == Convert.ToInt64(got);
    }
}
