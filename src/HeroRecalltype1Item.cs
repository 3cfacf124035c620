using UnityEngine;

/// <summary>
/// One reward row of the hero-recall page of type 1; only named by the HeroRecallType1GetReward
/// delegate in this fragment.
/// </summary>
public class HeroRecalltype1Item : MonoBehaviour
{
}
