// Stand-in for NGUI's UIRoot: the top of a UI tree; every enabled root is in list.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    public static List<UIRoot> list = new List<UIRoot>();

    void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void OnDestroy()
    {
        list.Remove(this);
    }
}
