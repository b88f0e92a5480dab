using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A grid that keeps cell objects only for the lines in sight (the page shown and the next one).
/// The cells come from an IUIGridDynContentProvider; when the scroll view moves, the cells that
/// leave the kept lines are given back and the ones that come in are fetched and filled.
/// Cell i sits in line i / maxPerLine; lines run down a vertical scroll view and to the right in a
/// horizontal one.
/// </summary>
public class UIGridDyn : MonoBehaviour
{
    public enum InitType
    {
        FromTop,        // the first line at the top
        FromMiddle,     // the line of manualMinIndex in the middle of the page
    }

    public float cellWidth = 100f;
    public float cellHeight = 100f;
    // Cells in a line.
    public int maxPerLine = 1;
    // Lines in a page when there is no clipping panel to measure.
    public int pageLineCount = 4;

    public InitType initType = InitType.FromTop;
    // The cell that FromMiddle brings into sight.
    public int manualMinIndex = 0;

    private IUIGridDynContentProvider provider;
    private int count = 0;
    private int firstLine = 0;
    private bool pageMove = false;
    private Dictionary<int, GameObject> showed = new Dictionary<int, GameObject>();
    private Dictionary<int, int> showedType = new Dictionary<int, int>();

    private UIScrollView scrollView;
    private UIPanel panel;
    // Clip offset at which line 0 is at the start of the view.
    private Vector2 origin;

    private bool IsHorizontal
    {
        get { return scrollView != null && scrollView.movement == UIScrollView.Movement.Horizontal; }
    }

    private float LineSize
    {
        get { return IsHorizontal ? cellWidth : cellHeight; }
    }

    private int PageLines
    {
        get
        {
            if (panel != null)
            {
                Vector4 clip = panel.baseClipRegion;
                int lines = Mathf.RoundToInt((IsHorizontal ? clip.z : clip.w) / LineSize);
                if (lines > 0)
                {
                    return lines;
                }
            }
            return pageLineCount;
        }
    }

    private int LineCount
    {
        get { return (count + maxPerLine - 1) / maxPerLine; }
    }

    private int MaxFirstLine
    {
        get { return System.Math.Max(0, LineCount - PageLines); }
    }

    public int totalPage
    {
        get { return (LineCount + PageLines - 1) / PageLines; }
    }

    public int nowPage
    {
        get { return (firstLine + PageLines - 1) / PageLines; }
    }

    void Awake()
    {
        scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
        panel = NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel != null)
        {
            origin = panel.clipOffset;
        }
    }

    void Update()
    {
        if (provider == null || panel == null)
        {
            return;
        }
        int line = LineInSight();
        if (line != firstLine)
        {
            firstLine = line;
            ShowLines(false);
        }
    }

    /// <summary>
    /// Takes the provider and builds the cells from the start.
    /// </summary>
    public void SetContentProvider(IUIGridDynContentProvider contentProvider)
    {
        provider = contentProvider;
        ResetContentProvider();
    }

    /// <summary>
    /// Gives every cell back and builds them again, from the line that initType names. With no
    /// provider yet there is nothing to build.
    /// </summary>
    public void ResetContentProvider()
    {
        if (provider == null)
        {
            return;
        }
        ReleaseAll();
        count = provider.GetContentCount();
        int line = 0;
        if (initType == InitType.FromMiddle)
        {
            line = manualMinIndex / maxPerLine - PageLines / 2;
        }
        StartAtLine(line);
        ShowLines(true);
    }

    /// <summary>
    /// Gives every cell back and builds them again with the cell of index in the first line.
    /// </summary>
    public void ClearAndInitFromIndex(int index)
    {
        if (provider == null)
        {
            return;
        }
        ReleaseAll();
        count = provider.GetContentCount();
        StartAtLine(index / maxPerLine);
        ShowLines(true);
    }

    /// <summary>
    /// Gives every cell back and builds them again from the first line (the kind of each row may
    /// have changed).
    /// </summary>
    public void Refresh()
    {
        ClearAndInitFromIndex(0);
    }

    public void ReInitAllShowedItems()
    {
        ReInitAllShowedItems(0);
    }

    /// <summary>
    /// Counts again and fills the cells in sight again. With toEnd 1 the view goes to the last
    /// line (a list that follows what is added at its end); with 0 it stays where it is.
    /// </summary>
    public void ReInitAllShowedItems(int toEnd)
    {
        if (provider == null)
        {
            return;
        }
        count = provider.GetContentCount();
        StartAtLine(toEnd == 1 ? MaxFirstLine : firstLine);
        ShowLines(true);
    }

    /// <summary>
    /// Fills the cells in sight again, with the count unchanged.
    /// </summary>
    public void ReInitAllShowedItemWithoutRefresh()
    {
        List<int> indexes = new List<int>(showed.Keys);
        for (int i = 0; i < indexes.Count; i++)
        {
            provider.InitGameObject(indexes[i]);
        }
    }

    public void Reposition()
    {
        Reposition(false);
    }

    /// <summary>
    /// Puts each cell at its place. With pageMove the view is counted in whole pages.
    /// </summary>
    public void Reposition(bool pageMove)
    {
        this.pageMove = pageMove;
        foreach (KeyValuePair<int, GameObject> pair in showed)
        {
            PlaceCell(pair.Key, pair.Value);
        }
    }

    public GameObject GetGOByIndex(int index)
    {
        GameObject go;
        if (showed.TryGetValue(index, out go))
        {
            return go;
        }
        return null;
    }

    public bool IsAtMostTop()
    {
        return firstLine <= 0;
    }

    public bool IsAtMostBottom()
    {
        return firstLine >= MaxFirstLine;
    }

    private void StartAtLine(int line)
    {
        firstLine = System.Math.Min(System.Math.Max(line, 0), MaxFirstLine);
        if (pageMove)
        {
            firstLine = firstLine / PageLines * PageLines;
        }
        if (panel != null && scrollView != null && LineInSight() != firstLine)
        {
            // The view is moved to show firstLine at its start.
            Vector2 offset = panel.clipOffset;
            float moved = firstLine * LineSize;
            Vector2 to = IsHorizontal ? new Vector2(origin.x + moved, offset.y) : new Vector2(offset.x, origin.y - moved);
            scrollView.MoveRelative(new Vector3(offset.x - to.x, offset.y - to.y, 0f));
        }
    }

    // The first line in sight, from how far the view has moved from origin.
    private int LineInSight()
    {
        Vector2 offset = panel.clipOffset;
        float moved = IsHorizontal ? offset.x - origin.x : origin.y - offset.y;
        int line = (int)System.Math.Floor(moved / LineSize);
        if (pageMove)
        {
            line = line / PageLines * PageLines;
        }
        return System.Math.Min(System.Math.Max(line, 0), MaxFirstLine);
    }

    // Keeps cells for the page in sight and the next one: gives back the others, fetches the
    // missing ones, and fills the new ones (all of them with initAll). A cell that the provider
    // has none for (null) stays out of the grid.
    private void ShowLines(bool initAll)
    {
        int first = firstLine * maxPerLine;
        int end = System.Math.Min(count, (firstLine + PageLines * 2) * maxPerLine);

        List<int> indexes = new List<int>(showed.Keys);
        for (int i = 0; i < indexes.Count; i++)
        {
            int index = indexes[i];
            if (index < first || index >= end || showedType[index] != provider.GetItemTypeByIndex(index))
            {
                Release(index);
            }
        }

        List<int> toInit = new List<int>();
        for (int index = first; index < end; index++)
        {
            if (!showed.ContainsKey(index))
            {
                GameObject go = provider.FetchGameObject(index);
                if (go == null)
                {
                    continue;
                }
                NGUITools.AddGO2Parent(gameObject, go);
                showed[index] = go;
                showedType[index] = provider.GetItemTypeByIndex(index);
                toInit.Add(index);
            }
            else if (initAll)
            {
                toInit.Add(index);
            }
            PlaceCell(index, showed[index]);
        }
        for (int i = 0; i < toInit.Count; i++)
        {
            provider.InitGameObject(toInit[i]);
        }
    }

    private void PlaceCell(int index, GameObject go)
    {
        int line = index / maxPerLine;
        int col = index % maxPerLine;
        go.transform.localPosition = IsHorizontal
            ? new Vector3(line * cellWidth, -col * cellHeight, 0f)
            : new Vector3(col * cellWidth, -line * cellHeight, 0f);
    }

    private void Release(int index)
    {
        GameObject go = showed[index];
        showed.Remove(index);
        showedType.Remove(index);
        provider.ReleaseGameObject(index, go);
    }

    private void ReleaseAll()
    {
        if (provider == null)
        {
            return;
        }
        List<int> indexes = new List<int>(showed.Keys);
        for (int i = 0; i < indexes.Count; i++)
        {
            Release(indexes[i]);
        }
    }
}
