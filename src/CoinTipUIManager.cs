using UnityEngine;

/// <summary>
/// The tip about coin that the coin head bar opens. Not brought in yet: only the component that
/// the main city adds beside HeadBarCoin.
/// </summary>
public class CoinTipUIManager : MonoBehaviour
{
}
