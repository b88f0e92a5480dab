using UnityEngine;

/// <summary>
/// What a UIGridDyn asks of the screen that fills it: how many cells there are, a cell object for
/// an index (made or taken from the pool), filling it once it is in the grid, and giving it back.
/// </summary>
public abstract class IUIGridDynContentProvider
{
    public abstract GameObject FetchGameObject(int index);

    public abstract int GetContentCount();

    /// <summary>
    /// Fills the cell of index; the cell is reached through UIGridDyn.GetGOByIndex.
    /// </summary>
    public abstract void InitGameObject(int index);

    public abstract void ReleaseGameObject(int index, GameObject go);

    /// <summary>
    /// Kind of cell an index takes. A shown cell whose kind changes is given back and fetched again.
    /// </summary>
    public virtual int GetItemTypeByIndex(int index)
    {
        return 0;
    }
}
