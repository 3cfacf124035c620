using UnityEngine;

/// <summary>
/// The tip about food that the food head bar opens. Not brought in yet: only the component that
/// the main city adds beside HeadBarFood.
/// </summary>
public class FoodTipUIManager : MonoBehaviour
{
}
