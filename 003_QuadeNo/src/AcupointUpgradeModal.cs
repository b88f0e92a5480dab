/*
 * Lets a dynamic grid pull its entries from an AcupointUpgrade panel, with one adapter for
 * warriors and one for souls. Each adapter keeps the panel it was built with and passes count,
 * fetch, init and release calls to that panel's matching warrior or soul method. The panel
 * therefore owns the data and the objects, while the grid only asks for them by index. On release,
 * only the GameObject is handed back to the panel.
 */
using UnityEngine;
using data;

public class AcupointUpgradeWarriorProvider : IUIGridDynContentProvider {
    private AcupointUpgrade upgradePanel;

    public AcupointUpgradeWarriorProvider(AcupointUpgrade panel) {
        this.upgradePanel = panel;
    }

    public override GameObject FetchGameObject(int index) {
        return upgradePanel.FetchWarriorObj(index);
    }

    public override int GetContentCount() {
        return upgradePanel.GetWarriorCount();
    }

    public override void InitGameObject(int index) {
        upgradePanel.InitWarriorObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go) {
        upgradePanel.ReleaseWarriorObj(go);
    }
}

public class AcupointUpgradeSoulProvider : IUIGridDynContentProvider {
    private AcupointUpgrade upgradePanel;

    public AcupointUpgradeSoulProvider(AcupointUpgrade panel) {
        this.upgradePanel = panel;
    }

    public override GameObject FetchGameObject(int index) {
        return upgradePanel.FetchSoulObj(index);
    }

    public override int GetContentCount() {
        return upgradePanel.GetSoulCount();
    }

    public override void InitGameObject(int index) {
        upgradePanel.InitSoulObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go) {
        upgradePanel.ReleaseSoulObj(go);
    }
}
