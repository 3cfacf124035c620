// Stand-in for NGUI's UIGrid: Reposition puts the active children on fixed-size cells, in rows or columns.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reposition runs at Start, and at the next Update after repositionNow is set. It steps the active
/// children one cell right (Horizontal) or down, and wraps after maxPerLine children when that is
/// positive.
/// </summary>
public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public OnReposition onReposition;

    private bool m_reposition;

    /// <summary>
    /// Setting it asks for a layout at the next Update.
    /// </summary>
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

    /// <summary>
    /// The active children in layout order.
    /// </summary>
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
            // Names are compared by ordinal here, whereas NGUI's alphabetic sort uses
            // string.Compare, so names that differ in case can come out in another order.
            NGUITools.StableSort(list, (a, b) => string.CompareOrdinal(a.name, b.name));
        }
        else if (sorting == Sorting.Horizontal)
        {
            NGUITools.StableSort(list, (a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
        }
        else if (sorting == Sorting.Vertical)
        {
            NGUITools.StableSort(list, (a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
        }
        return list;
    }

    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    public void Reposition()
    {
        m_reposition = false;
        List<Transform> list = GetChildList();
        int x = 0;
        int y = 0;
        foreach (Transform t in list)
        {
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, depth)
                : new Vector3(cellWidth * y, -cellHeight * x, depth);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null)
        {
            onReposition();
        }
    }
}
