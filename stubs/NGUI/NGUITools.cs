// Stand-in for NGUI's NGUITools (and the bounds part of NGUIMath) as used by the game and these widgets.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class NGUITools
{
    public static T AddMissingComponent<T>(GameObject go) where T : Component
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
        {
            comp = go.AddComponent<T>();
        }
        return comp;
    }

    /// <summary>
    /// Sorts keeping the child order of equal items, as the layouts need.
    /// </summary>
    internal static void StableSort(List<Transform> list, Comparison<Transform> compare)
    {
        List<Transform> sorted = new List<Transform>(list);
        list.Clear();
        foreach (Transform t in sorted)
        {
            int i = list.Count;
            while (i > 0 && compare(list[i - 1], t) > 0)
            {
                i--;
            }
            list.Insert(i, t);
        }
    }

    /// <summary>
    /// The rectangle, in the local space of root, that covers the widgets under it (each centred
    /// on its own position). Rotation is ignored.
    /// </summary>
    internal static Rect CalculateRelativeWidgetBounds(Transform root)
    {
        bool any = false;
        Vector2 min = Vector2.zero;
        Vector2 max = Vector2.zero;
        foreach (UIWidget w in root.GetComponentsInChildren<UIWidget>())
        {
            Vector3 center = Vector3.zero;
            Vector3 half = new Vector3(w.width * 0.5f, w.height * 0.5f, 0f);
            for (Transform c = w.transform; c != null && c != root; c = c.parent)
            {
                center = c.localPosition + Vector3.Scale(c.localScale, center);
                half = Vector3.Scale(c.localScale, half);
            }
            half = new Vector3(Mathf.Abs(half.x), Mathf.Abs(half.y), 0f);
            Vector2 lo = new Vector2(center.x - half.x, center.y - half.y);
            Vector2 hi = new Vector2(center.x + half.x, center.y + half.y);
            min = any ? Vector2.Min(min, lo) : lo;
            max = any ? Vector2.Max(max, hi) : hi;
            any = true;
        }
        return Rect.MinMaxRect(min.x, min.y, max.x, max.y);
    }
}
