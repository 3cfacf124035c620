using UnityEngine;

/// <summary>
/// Takes the player from a money head bar to the shop. Not brought in yet: only the component
/// that the main city and the event screens add beside HeadBarMoney.
/// </summary>
public class CommonMainGoShop : MonoBehaviour
{
}
