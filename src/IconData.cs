/// <summary>
/// One reward icon: an item row or a resource, with its count and name. Type is the item's type
/// (EItemType), and a resource has type EItemType.enResource with ResType telling which one.
/// </summary>
public class IconData
{
    public int Type;
    public EResrouceIcon ResType;
    public string Name = string.Empty;
    public int Num;

    public IconData(EResrouceIcon resType)
    {
        Type = (int)EItemType.enResource;
        ResType = resType;
    }

    /// <summary>
    /// The star and the flag are passed by the reward lists but read by no caller yet.
    /// </summary>
    public IconData(TDStruct.items item, int star = 0, bool isLock = false)
    {
        Type = item.type;
        Name = item.name;
    }

    /// <summary>
    /// A leader the player owns, shown as its card.
    /// </summary>
    public IconData(Msg.LeaderInfo leader)
    {
        Type = (int)EItemType.enCard;
        Name = Tuner.Data.TDRoot.getTable("leader").GetStruct<TDStruct.leader>(leader.Id).LeaderName;
    }
}
