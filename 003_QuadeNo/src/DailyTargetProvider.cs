//------------------------------
// DailyTargetProvider.cs
//------------------------------

using UnityEngine;
using data;

/// <summary>
/// Passes each grid callback on to the AssistantSubDailyTarget given at construction. With a null
/// panel it reports zero items, returns null objects, and ignores init and release calls.
/// </summary>
public class DailyTargetProvider : IUIGridDynContentProvider
{
    private AssistantSubDailyTarget panel;
    public DailyTargetProvider(AssistantSubDailyTarget inputPanel)
    {
        panel = inputPanel;
    }
    
    #region interface
    public override int GetContentCount()
    {
        if(panel != null)
        {
            return panel.GetContentCount();
        }
        return 0;
    }
    public override GameObject FetchGameObject(int index)
    {
        if(panel != null)
        {
            return panel.FetchGO(index);
        }
        return null;
    }
    
    public override void InitGameObject(int index)
    {
        if(panel != null)
        {
            panel.InitGO(index);
        }
    }
    
    /// <summary>
    /// The index is dropped here: the panel releases items by GameObject alone.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        if(panel != null)
        {
            panel.ReleaseGO(go);
        }
    }
    #endregion
}
