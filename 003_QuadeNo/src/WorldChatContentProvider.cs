/*
 * Adapts a MessageSubWorld panel to the dynamic grid's provider interface by forwarding the count,
 * fetch, init and release calls to it. With no panel it reports zero rows, returns no object and
 * ignores init and release.
 */
using UnityEngine;

public class WorldChatContentProvider : IUIGridDynContentProvider
{
    /// <summary>
    /// 对象指针
    /// </summary>
    private MessageSubWorld panel;

    /// <summary>
    /// 数据获取器
    /// </summary>
    /// <param name="inputPanel"></param>
    public WorldChatContentProvider(MessageSubWorld inputPanel)
    {
        this.panel = inputPanel;
    }


    /// <summary>
    /// With no panel the grid gets zero and asks for no rows.
    /// </summary>
    public override int GetContentCount()
    {
        if (panel != null)
        {
            return panel.GetContentCount();
        }

        return 0;
    }

    /// <summary>
    /// 获取对象
    /// </summary>
    /// <param name="index">当前索引值</param>
    /// <returns></returns>
    public override GameObject FetchGameObject( int index )
    {
        if (panel != null)
        {
            return panel.FetchGO(index);
        }

        return null;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="index"></param>
    public override void InitGameObject( int index )
    {
        if (panel != null)
        {
            panel.InitGO(index);
        }
    }

    /// <summary>
    /// Only the object is forwarded; the panel releases by object, not by index.
    /// </summary>
    public override void ReleaseGameObject( int index, GameObject go )
    {
        if (panel != null)
        {
            panel.ReleaseGO( go );
        }
    }
}
