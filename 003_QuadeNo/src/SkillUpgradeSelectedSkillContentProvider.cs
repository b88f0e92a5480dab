/*
 * Passes the grid's count, init, fetch and release calls straight on to a SkillUpgradeController.
 */
using UnityEngine;
using protocol;

public class SkillUpgradeSelectedSkillContentProvider : IUIGridDynContentProvider {
    private SkillUpgradeController _content = null;

    public SkillUpgradeSelectedSkillContentProvider( SkillUpgradeController content ) {
        _content = content;
    }

    public override int GetContentCount() {
        return _content.GetContentCount();
    }

    public override void InitGameObject( int index )
    {
        _content.InitObj(index);
    }

    public override GameObject FetchGameObject( int index ) {
        return _content.FetchObj( index );
    }

    /// <summary>
    /// The index is not used; only the object is passed on.
    /// </summary>
    public override void ReleaseGameObject( int index, GameObject go ) {
        _content.RealeaseObj( go );
    }
}
