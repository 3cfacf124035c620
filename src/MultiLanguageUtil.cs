using System.Collections.Generic;
using Tuner.Data;

/// <summary>
/// The code writes its UI text in simplified Chinese; the ScriptAndLabelMultiLanguage table maps
/// that text (its Key) to the text of the other languages.
/// </summary>
public static class MultiLanguageUtil
{
    private static TDTableReader s_table;
    private static Dictionary<string, TDStruct.ScriptAndLabelMultiLanguage> s_rows = new Dictionary<string, TDStruct.ScriptAndLabelMultiLanguage>();

    /// <summary>
    /// The text in CommonUseConfig.m_Language; text with no row, or an empty column, stays as is.
    /// </summary>
    public static string ConvertLanguage(this string text)
    {
        if (string.IsNullOrEmpty(text) || CommonUseConfig.m_Language == ELanguage.enZh_cn || CommonUseConfig.m_Language == ELanguage.enNone)
        {
            return text;
        }
        TDStruct.ScriptAndLabelMultiLanguage row = GetRow(text);
        if (row == null)
        {
            return text;
        }
        string converted;
        switch (CommonUseConfig.m_Language)
        {
            case ELanguage.enZh_TW:
                converted = row.TaiwaneseKey;
                break;
            case ELanguage.enJa_JP:
                converted = row.JapanKey;
                break;
            case ELanguage.enEn:
                converted = row.EnglishKey;
                break;
            default:
                converted = row.ChineseKey;
                break;
        }
        return string.IsNullOrEmpty(converted) ? text : converted;
    }

    private static TDStruct.ScriptAndLabelMultiLanguage GetRow(string text)
    {
        TDTableReader table = TDRoot.getTable("ScriptAndLabelMultiLanguage");
        if (table == null)
        {
            return null;
        }
        if (table != s_table)
        {
            s_table = table;
            s_rows.Clear();
            foreach (TDStruct.ScriptAndLabelMultiLanguage row in table.GetAllStruct<TDStruct.ScriptAndLabelMultiLanguage>())
            {
                s_rows[string.IsNullOrEmpty(row.Key) ? row.ChineseKey : row.Key] = row;
            }
        }
        TDStruct.ScriptAndLabelMultiLanguage found;
        s_rows.TryGetValue(text, out found);
        return found;
    }

    /// <summary>
    /// The language's texture folder under the path's first folder, e.g. "texture/ChineseNewYearTex"
    /// gives "texture/res_jp/ChineseNewYearTex" in Japanese.
    /// </summary>
    public static string GetTexturePath(string path)
    {
        int slash = path.IndexOf('/');
        string folder = GetResFolder(CommonUseConfig.m_Language);
        return slash < 0 ? folder + "/" + path : path.Substring(0, slash + 1) + folder + path.Substring(slash);
    }

    /// <summary>
    /// The per-language texture folder name: res_ch, res_ct, res_jp or res_en.
    /// </summary>
    public static string GetResFolder(ELanguage language)
    {
        switch (language)
        {
            case ELanguage.enZh_TW:
                return "res_ct";
            case ELanguage.enJa_JP:
                return "res_jp";
            case ELanguage.enEn:
                return "res_en";
            default:
                return "res_ch";
        }
    }
}
