using UnityEngine;

/// <summary>
/// One condition row of the new-server activities; only named by the GetActivityReward delegate
/// in this fragment.
/// </summary>
public class NewServerConditionItem : MonoBehaviour
{
}
