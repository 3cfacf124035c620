/// <summary>
/// Values of the items table's type column; type 2 is a hero's fragment, the items the fragment
/// list shows.
/// </summary>
public enum ETableItemType
{
    eItemPartsType = 2,
}
