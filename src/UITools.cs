using System.Collections.Generic;
using Tuner.Data;
using UnityEngine;

/// <summary>
/// Screen-building helpers: view instantiation, sprite names, tweens and reward icon lists.
/// Sprite names follow one plain scheme per kind (e.g. "element_1", "family_3", "vip5").
/// </summary>
public static class UITools
{
    /// <summary>
    /// Instantiates the view at path under parent, keeping the view's name.
    /// </summary>
    public static GameObject InstantiateGameObject(string path, Transform parent, bool resetPosition = true, bool resetScale = true)
    {
        return FrameUtil._InstantiateGameObject(path, parent, resetPosition, resetScale);
    }

    /// <summary>
    /// Instantiates the view at path with no parent; the caller places it.
    /// </summary>
    public static GameObject InstantiateGameObject(string path)
    {
        return InstantiateGameObject(path, null);
    }

    /// <summary>
    /// Copies prefab (a loaded view or an object of a screen) under parent, keeping its name.
    /// </summary>
    public static GameObject InstantiateGameObject(GameObject prefab, Transform parent, bool resetPosition = true, bool resetScale = true)
    {
        GameObject go = Object.Instantiate(prefab) as GameObject;
        go.name = prefab.name;
        go.transform.parent = parent;
        if (resetPosition)
        {
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
        }
        if (resetScale)
        {
            go.transform.localScale = Vector3.one;
        }
        return go;
    }

    public static void SetIconSprByName(UISprite sprite, string spriteName, bool makePixelPerfect = true)
    {
        sprite.spriteName = spriteName;
        if (makePixelPerfect)
        {
            sprite.MakePixelPerfect();
        }
    }

    /// <summary>
    /// Removes every child of parent at once, so a following Reposition sees only new items.
    /// </summary>
    public static void ClearList(Transform parent)
    {
        List<Transform> children = new List<Transform>();
        for (int i = 0; i < parent.childCount; i++)
        {
            children.Add(parent.GetChild(i));
        }
        foreach (Transform child in children)
        {
            child.parent = null;
            Object.Destroy(child.gameObject);
        }
    }

    /// <summary>
    /// Adds a fresh TweenPosition each call; it starts on the next Update.
    /// </summary>
    public static TweenPosition AddTweenPositionCompent(GameObject go, Vector3 from, Vector3 to, float duration, UITweener.Style style, float delay = 0f)
    {
        TweenPosition tween = go.AddComponent<TweenPosition>();
        tween.from = from;
        tween.to = to;
        tween.duration = duration;
        tween.style = style;
        tween.delay = delay;
        return tween;
    }

    public static TweenAlpha AddTweenAlphaCompent(GameObject go, float from, float to, float duration, UITweener.Style style, float delay = 0f)
    {
        TweenAlpha tween = go.AddComponent<TweenAlpha>();
        tween.from = from;
        tween.to = to;
        tween.duration = duration;
        tween.style = style;
        tween.delay = delay;
        return tween;
    }

    /// <summary>
    /// Raises every widget under go by adjustment, keeping their order among themselves.
    /// </summary>
    public static void AdjustDepth(GameObject go, int adjustment)
    {
        foreach (UIWidget widget in go.GetComponentsInChildren<UIWidget>(true))
        {
            widget.depth += adjustment;
        }
    }

    /// <summary>
    /// Keeps each renderer of the effect drawn just above the widget's draw call.
    /// </summary>
    public static void ChangeUIEffectRenderQueueByMax(UIWidget widget, GameObject effect)
    {
        foreach (Renderer renderer in effect.GetComponentsInChildren<Renderer>(true))
        {
            renderer.gameObject.AddComponent<ChangeEffectMaterialRenderQueueByMax>().Init(renderer.material, widget);
        }
    }

    public static string GetLeaderElementSpriteName(LeaderElement element)
    {
        return element == LeaderElement.enNone ? string.Empty : "element_" + (int)element;
    }

    public static string GetLeaderFamilySpritName(LeaderFamily family)
    {
        return family == LeaderFamily.enNone ? string.Empty : "family_" + (int)family;
    }

    /// <summary>
    /// The frame of an icon of the given sprite type and quality; index picks a variant.
    /// </summary>
    public static string GetSpriteNameFormTypeAndQulity(int spriteType, int quality, int index)
    {
        return "kuang_" + spriteType + "_" + quality + (index == 0 ? string.Empty : "_" + index);
    }

    /// <summary>
    /// The quality frame of an item, from its leader_quality.
    /// </summary>
    public static string GetItemsQualityName(int itemId)
    {
        TDStruct.items item = TDRoot.getTable("items").GetStruct<TDStruct.items>(itemId);
        return "kuang_" + (item == null ? 0 : item.leader_quality);
    }

    public static string GetVipSprName(int vipLevel)
    {
        return "vip" + vipLevel;
    }

    public static string GetLeagueTitleName(Msg.LeagueTitleEnum title)
    {
        return MultiLanguageUtil.ConvertLanguage(title.ToString());
    }

    public static Texture LoadLogo(ELanguage language)
    {
        return Resources.Load("texture/" + MultiLanguageUtil.GetResFolder(language) + "/logo") as Texture;
    }

    /// <summary>
    /// Null when the language has no background of its own.
    /// </summary>
    public static Texture LoadBG(ELanguage language)
    {
        return Resources.Load("texture/" + MultiLanguageUtil.GetResFolder(language) + "/bg") as Texture;
    }

    public static Texture LoadTexture(string folder, string name)
    {
        return Resources.Load(folder + "/" + name) as Texture;
    }

    /// <summary>
    /// What a reward message adds, as icons in the order coin, food, gold, hammer, strength, then
    /// materials. The message carries the new totals, so each amount is the total minus what the
    /// data pool holds now; call it before SetMsgReward applies the reward.
    /// </summary>
    public static List<IconData> CalcGetRewardToIconDataList(Msg.Reward reward)
    {
        List<IconData> list = new List<IconData>();
        if (reward == null)
        {
            return list;
        }
        var res = SingletonMgr.GetDataPool().PlayerRes;
        AddResourceIcon(list, EResrouceIcon.enCoin, "铜钱", (int)(reward.Coin - res.Coin));
        AddResourceIcon(list, EResrouceIcon.enFood, "粮食", (int)(reward.Food - res.Food));
        AddResourceIcon(list, EResrouceIcon.enGold, "判金", (int)(reward.Money - res.Money));
        AddResourceIcon(list, EResrouceIcon.enHammer, "锤子", (int)(reward.Hammer - res.Hammer));
        AddResourceIcon(list, EResrouceIcon.enHeath, "体力", (int)(reward.Strength - res.Strength));
        if (reward.RewardMaterials != null)
        {
            foreach (var material in reward.RewardMaterials)
            {
                int gain = (int)(material.Num - res.GetMaterialNum(material.Id));
                TDStruct.items item = TDRoot.getTable("items").GetStruct<TDStruct.items>(material.Id);
                if (gain > 0 && item != null)
                {
                    IconData iconData = new IconData(item, 0, false);
                    iconData.Num = gain;
                    iconData.Name = item.name;
                    list.Add(iconData);
                }
            }
        }
        return list;
    }

    private static void AddResourceIcon(List<IconData> list, EResrouceIcon icon, string name, int gain)
    {
        if (gain > 0)
        {
            IconData iconData = new IconData(icon);
            iconData.Num = gain;
            iconData.Name = MultiLanguageUtil.ConvertLanguage(name);
            list.Add(iconData);
        }
    }
}
