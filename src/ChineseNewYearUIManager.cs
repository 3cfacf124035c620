using UnityEngine;

/// <summary>
/// The shell that the new-year entries open: it holds the hero sacrifice summon screen
/// (ui/ChineseNewYear/HeroSacrificeUIManager) of the swear type that it is opened with.
/// </summary>
public class ChineseNewYearUIManager : MonoBehaviour, IJumper
{
    public void Init(int swearType)
    {
        GameObject go = UITools.InstantiateGameObject("ui/ChineseNewYear/HeroSacrificeUIManager", transform, true, true);
        go.AddComponent<HeroSacrificeUIManager>().Init(swearType);
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
