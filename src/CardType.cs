/// <summary>
/// The card pack the main city opened last, stored in DataPool.mCardType.
/// </summary>
public enum CardType
{
    ECardA,
    ECardB,
    ECardC,
    ECardD,
}
