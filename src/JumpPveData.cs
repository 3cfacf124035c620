/// <summary>
/// Describes a PVE jump target as a page type, two flags and an id, each a plain property over its
/// own private field.
/// </summary>
public class JumpPveData
{
    public enum EPveType
    {
        enChapterList,
        enLevelInfoList,
        enLevelInfoUI
    }

    /// <summary>
    /// An unset Type reads as enChapterList, the enum's zero value, and both flags read false.
    /// </summary>
    EPveType _type;
    bool _isnormal;
    bool _isfight;
    int _id;

    public JumpPveData() { }

    public EPveType Type
    {
        get { return _type; }
        set { _type = value; }
    }

    public bool IsNormal{
        get { return _isnormal; }
        set { _isnormal = value; }
    }

    public bool IsFight {
        get { return _isfight; }
        set { _isfight = value; }
    }

    public int Id{
        get { return _id; }
        set { _id = value; }
    }
}
