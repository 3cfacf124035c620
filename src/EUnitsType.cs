/// <summary>
/// Unit kinds numbered 1 to 5; no member has value 0.
/// </summary>
public enum EUnitsType
{
    enGong = 3,
    enQi = 2,
    enQiang = 1,
    enPao = 5,
    enYin = 4
}
