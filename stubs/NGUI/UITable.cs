// Stand-in for NGUI's UITable: Reposition puts the active children in columns, each cell as big as the widgets under it.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reposition sizes each column and row by the largest child bounds in it and stacks the cells from
/// the local origin. A columns value of zero or less puts all the children in one row.
/// </summary>
public class UITable : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Direction
    {
        Down,
        Up,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
    }

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public Vector2 padding = Vector2.zero;
    public OnReposition onReposition;

    private bool m_reposition;

    public bool repositionNow
    {
        get { return m_reposition; }
        set { m_reposition = value; }
    }

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (m_reposition)
        {
            Reposition();
        }
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (t.gameObject.activeSelf)
            {
                list.Add(t);
            }
        }
        if (sorting == Sorting.Alphabetic)
        {
            // Names are compared by ordinal here, unlike NGUI's table, which sorts them with
            // string.Compare, so names that differ in case can come out in another order.
            NGUITools.StableSort(list, (a, b) => string.CompareOrdinal(a.name, b.name));
        }
        return list;
    }

    public void Reposition()
    {
        m_reposition = false;
        List<Transform> list = GetChildList();
        int cols = columns > 0 ? columns : Mathf.Max(1, list.Count);
        int rows = (list.Count + cols - 1) / cols;
        Rect[] bounds = new Rect[list.Count];
        float[] colWidth = new float[cols];
        float[] rowHeight = new float[rows];
        for (int i = 0; i < list.Count; i++)
        {
            bounds[i] = NGUITools.CalculateRelativeWidgetBounds(list[i]);
            colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].width);
            rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].height);
        }
        float xOffset = 0f;
        float yOffset = 0f;
        for (int i = 0; i < list.Count; i++)
        {
            int x = i % cols;
            Rect b = bounds[i];
            Vector3 pos = list[i].localPosition;
            // The cell's top-left corner goes to the running offset, plus padding.
            pos.x = xOffset + padding.x - b.xMin;
            pos.y = direction == Direction.Down
                ? -yOffset - padding.y - b.yMax
                : yOffset + padding.y - b.yMin;
            list[i].localPosition = pos;
            xOffset += colWidth[x] + padding.x * 2f;
            if (x == cols - 1)
            {
                xOffset = 0f;
                yOffset += rowHeight[i / cols] + padding.y * 2f;
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
