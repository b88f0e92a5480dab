/*
 * Adapts a PlayerWarriorDetailPanel to IUIGridDynContentProvider, so the grid's fetch, count, init
 * and release requests go straight to the panel. Release passes only the GameObject and drops the
 * index.
 */
using UnityEngine;

public class PlayerWarriorDetailProvider : IUIGridDynContentProvider {
    //武将信息容器管理器
    PlayerWarriorDetailPanel m_WarriorController;

    public PlayerWarriorDetailProvider(PlayerWarriorDetailPanel _WarriorController) {
        this.m_WarriorController = _WarriorController;
    }
    public override GameObject FetchGameObject(int index) {
        return m_WarriorController.FetchObj(index);
    }
    public override int GetContentCount() {
        return m_WarriorController.GetCount();
    }
    public override void InitGameObject(int index) {
        m_WarriorController.InitObj(index);
    }
    public override void ReleaseGameObject(int index, GameObject go) {
        m_WarriorController.ReleaseObj(go);
    }
}
