using UnityEngine;

/// <summary>
/// The bingo tab of the anniversary screen. Not brought in yet: it only keeps the default_value
/// row id that lists its activity's indices in value5.
/// </summary>
public class AnniversaryBingoMgr : CMonoBehaviour
{
    private int mDefaultValueId;

    public void Init(int defaultValueId)
    {
        mDefaultValueId = defaultValueId;
    }
}
