using System.Collections.Generic;

/// <summary>
/// The soul rules that read the GodSoul table: slot counts, quality frames and the stat a soul
/// raises at a level.
/// </summary>
public partial class GodSoulDataMgr
{
    /// <summary>
    /// How many owned souls sit in the given slot (the GodSoul row's position).
    /// </summary>
    public int GodSoulCount(GodSoulPosEnum pos)
    {
        int count = 0;
        foreach (Msg.SoulCalibur soul in m_SoulCaliburInfos)
        {
            TDStruct.GodSoul data = Tuner.Data.TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(soul.Type);
            if (data != null && data.position == (int)pos)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The quality frame sprite, named like the item frames ("kuang_" + quality).
    /// </summary>
    public static string GetQuality(int quality)
    {
        return "kuang_" + quality;
    }

    /// <summary>
    /// The bonus of a level: growth holds one entry per level from 1 up, so level 0 has none and
    /// levels past the list keep the last entry.
    /// </summary>
    public static float GetAddPercent(List<float> growth, int level)
    {
        if (growth == null || growth.Count == 0 || level <= 0)
        {
            return 0f;
        }
        return growth[System.Math.Min(level, growth.Count) - 1];
    }

    /// <summary>
    /// The stat a soul raises is the first of its stat columns that is not 0; baseValue is that
    /// column's value.
    /// </summary>
    public static void GetEffectNameAndBaseValue(TDStruct.GodSoul data, ref string effectName, ref int baseValue)
    {
        int[] values = { data.Hp, data.ATK, data.Spell, data.Defense, data.SpellDefense };
        string[] names = { "血量", "攻击", "谋略", "防御", "谋略防御" };
        for (int i = 0; i < values.Length; i++)
        {
            if (values[i] != 0)
            {
                effectName = MultiLanguageUtil.ConvertLanguage(names[i]);
                baseValue = values[i];
                return;
            }
        }
    }

    /// <summary>
    /// The raised stat at a level: the base value times one plus that level's bonus, truncated.
    /// </summary>
    public static void GetEffectNameAndCurValue(TDStruct.GodSoul data, int level, ref string effectName, ref int curValue)
    {
        int baseValue = 0;
        GetEffectNameAndBaseValue(data, ref effectName, ref baseValue);
        curValue = (int)(baseValue * (1 + GetAddPercent(data.growth, level)));
    }
}
