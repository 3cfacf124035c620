/*
 * Recycles MonoBehaviour items of one type. GetNew takes the oldest cached item, or instantiates
 * the prefab and adds a fresh T, and records the item as in use. Clear moves every in-use item
 * into the cache and parks it at (10000,10000,0) rather than disabling it. There is no per-item
 * return, so callers clear everything before rebuilding.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 轻量级,泛型的对象池.
/// 在外部使用的时候, 你要手动计算, 把不需要的对象collect要回来.
/// why 有些事件驱动的对象池, 需要鉴别新事件和老事件, 轻量级对象池做不到.
/// </summary>
/// <typeparam name="T"></typeparam>
public class GlobalWarItemPool<T> where T : MonoBehaviour
{
    private List<T> m_useList = new List<T>();
    private List<T> m_cacheList = new List<T>();

    public List<T> GetUseList()
    {
        return m_useList;
    }

    public T GetNew(string path, Transform parent)
    {
        if (m_cacheList.Count == 0)
        {
            GameObject go = GUtil.InstancePrefab(path);
            go.transform.parent = parent;
            go.transform.localScale = Vector3.one;
            T bb = go.AddComponent<T>();
            m_useList.Add(bb);
            return bb;
        }

        // A reused item keeps its previous parent, scale and position, because path and parent
        // only apply to new instances; callers must reposition it.
        T b = m_cacheList[0];
        m_cacheList.RemoveAt(0);
        m_useList.Add(b);
        return b;
    }

    public void Clear()
    {
        for (int i = 0; i < m_useList.Count; ++i)
        {
            m_useList[i].transform.position = new Vector3(10000, 10000, 0);
            m_cacheList.Add(m_useList[i]);
        }
        m_useList.Clear();
    }
}
