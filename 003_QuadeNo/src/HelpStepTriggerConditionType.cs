/// <summary>
/// What moves a guide step on.
/// </summary>
public enum HelpStepTriggerConditionType
{
    Cond_PanelSwitchOn,
    Cond_PanelSwitchOff,
    Cond_ModuleDialogOpen,
    Cond_ModuleDialogOpen_2,
    Cond_ModuleDialogClosed,
    Cond_ModuleDialogClosed_2,
    Cond_ProtoRecv,
    Cond_AnimationEnd,
}
