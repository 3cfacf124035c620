/*
 * Enumerates every way to choose a given number of items from a list, and can also pick one random
 * choice. CombineHelper is the enumerable, and each GetEnumerator builds a new CombineIterator.
 * That iterator computes all combinations in its constructor, then hands them out by dropping the
 * head of its list. Test prints the 2-item combinations of 1 to 4.
 */
using System;
using System.Collections.Generic;
using System.Collections;

class TestCombineIterator
{
    public static void Test()
    {
        List<int> list = new List<int>();
        for(int i=0;i<4;++i)
        {
            list.Add(i + 1);
        }

        // Prints six lines in this order: 4,3, then 4,2, 4,1, 3,2, 3,1 and 2,1, each ending with a
        // comma.
        CombineHelper<int> cb = new CombineHelper<int>(list, 2);
        foreach(List<int> nlist in cb)
        {
            foreach(int n in nlist)
            {
                Console.Write(n + ",");
            }
            Console.WriteLine();
        }
    }
}

class CombineIterator<T> : IEnumerator
{
    bool m_isFirst = false;
    List<List<T>> m_combineSetList = new List<List<T>>();

    /// <summary>
    /// selectNum must be at least 1, because with 0 Combine writes b[-1] and throws. A selectNum
    /// above set.Count gives no combinations.
    /// </summary>
    public CombineIterator(List<T> set, int selectNum)
    {
        int[] b = new int[set.Count];
        
        Combine(set, set.Count, selectNum, b, selectNum);
    }

    public object Current
    {
        get
        {
            if(m_combineSetList.Count == 0)
            {
                return null;
            }


            return m_combineSetList[0];
        }
    }

    /// <summary>
    /// The first call only reports whether any combination exists. Later calls remove the head, so
    /// Current shows the next one. Reset does nothing, so an iterator can be walked only once.
    /// </summary>
    public bool MoveNext()
    {
        if(!m_isFirst)
        {
            m_isFirst = true;
            return m_combineSetList.Count != 0;
        }

        if(m_combineSetList.Count == 0)
        {
            return false;
        }

        m_combineSetList.RemoveAt(0);

        if(m_combineSetList.Count == 0)
        {
            return false;
        }

        return true;
    }

    public void Reset()
    { }

    /// <summary>
    /// Sets slot m-1 of b to each index from n-1 down to m-1 and recurses on the indices below it.
    /// At m == 1 it reads b from the top slot down. For 4 items choosing 2, top index 3 pairs with
    /// 2, 1 and 0, giving [4,3], [4,2], [4,1].
    /// </summary>
    private void Combine(List<T> a, int n, int m, int[] b, int M)
    {
        for (int i = n; i >= m; i--)
        {
            b[m - 1] = i - 1;
            if (m > 1)
            {
                Combine(a, i - 1, m - 1, b, M);
            }	
            else
            {
                List<T> nList = new List<T>();
                for (int j = M - 1; j >= 0; j--)
                {
                    nList.Add(a[b[j]]);
                }
                m_combineSetList.Add(nList);
            }
        }
    }
}

public class CombineHelper<T> : IEnumerable
{
    List<T> m_set;
    int m_selectNum;

    public CombineHelper(List<T> set, int selectNum)
    {
        m_set = set;
        m_selectNum = selectNum;
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
        return new CombineIterator<T>(m_set, m_selectNum);
    }

    /// <summary>
    /// When selectNum is at or above set.Count, the caller's own list comes back, not a copy.
    /// Otherwise each pick is removed from set, so no item is taken twice and the caller's list
    /// shrinks by selectNum.
    /// </summary>
    static public List<T> RandomOneCombine(List<T> set, int selectNum)
    {
        if(selectNum == 0 || set.Count == 0)
        {
            return new List<T>();
        }

        if(selectNum >= set.Count)
        {
            return set;
        }

        List<T> nlist = new List<T>();
        while (nlist.Count < selectNum)
        {
            int index = LogicRandom.Random(0, set.Count);
            T tv = set[index];
            nlist.Add(tv);
            set.RemoveAt(index);
        }

        return nlist;
    }
}
