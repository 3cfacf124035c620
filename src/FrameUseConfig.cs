/*
 * Picks this build's version code, version name, iOS version strings and product name by the
 * current CommonUseConfig.m_Language, from the constants declared below. Each getter reads the
 * language on every access, so a change of language shows up on the next read. enNone and any
 * language with no case fall back to the CN values.
 */
using UnityEngine;
public class FrameUseConfig
{
    /// <summary>
    /// Returns the language's integer version code: enZh_TW maps to HK, enEn to EN, enJa_JP to JP,
    /// and all others to CN.
    /// </summary>
    public static int versionCode
    {
        get
        {
            int codeVersion = 0;
            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enNone:
                    codeVersion = versionCode_CN;
                    break;
                case ELanguage.enZh_cn:
                    codeVersion = versionCode_CN;
                    break;
                case ELanguage.enZh_TW:
                    codeVersion = versionCode_HK;
                    break;
                case ELanguage.enEn:
                    codeVersion = versionCode_EN;
                    break;
                case ELanguage.enJa_JP:
                    codeVersion = versionCode_JP;
                    break;
                default:
                    codeVersion = versionCode_CN;
                    break;
            }

            return codeVersion;
        }
    }

    /// <summary>
    /// Returns the dotted version name for the current language, using the same language mapping as
    /// versionCode, with CN as the fallback.
    /// </summary>
    public static string versionName
    {
        get
        {
            string codeVersionName = string.Empty;

            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enNone:
                    codeVersionName = versionName_CN;
                    break;
                case ELanguage.enZh_cn:
                    codeVersionName = versionName_CN;
                    break;
                case ELanguage.enZh_TW:
                    codeVersionName = versionName_HK;
                    break;
                case ELanguage.enEn:
                    codeVersionName = versionName_EN;
                    break;
                case ELanguage.enJa_JP:
                    codeVersionName = versionName_JP;
                    break;
                default:
                    codeVersionName = versionName_CN;
                    break;
            }

            return codeVersionName;
        }
    }

    /// <summary>
    /// Returns the short iOS version for the current language, with the same mapping and the same
    /// CN fallback.
    /// </summary>
    public static string iosXcodeVersion
    {
        get
        {
            string ret = string.Empty;

            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enNone:
                    ret = iosXcodeVersion_CN;
                    break;
                case ELanguage.enZh_cn:
                    ret = iosXcodeVersion_CN;
                    break;
                case ELanguage.enZh_TW:
                    ret = iosXcodeVersion_HK;
                    break;
                case ELanguage.enEn:
                    ret = iosXcodeVersion_EN;
                    break;
                case ELanguage.enJa_JP:
                    ret = iosXcodeVersion_JP;
                    break;
                default:
                    ret = iosXcodeVersion_CN;
                    break;
            }

            return ret;
        }
    }

    /// <summary>
    /// Returns the full iOS build string for the current language; for CN, HK and JP it equals the
    /// matching versionName.
    /// </summary>
    public static string iosXcodeVersionBuild
    {
        get
        {
            string ret = string.Empty;

            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enNone:
                    ret = iosXcodeVersionBuild_CN;
                    break;
                case ELanguage.enZh_cn:
                    ret = iosXcodeVersionBuild_CN;
                    break;
                case ELanguage.enZh_TW:
                    ret = iosXcodeVersionBuild_HK;
                    break;
                case ELanguage.enEn:
                    ret = iosXcodeVersionBuild_EN;
                    break;
                case ELanguage.enJa_JP:
                    ret = iosXcodeVersionBuild_JP;
                    break;
                default:
                    ret = iosXcodeVersionBuild_CN;
                    break;
            }

            return ret;
        }
    }

    /// <summary>
    /// Returns the display name for the current language; English has no name constant, so enEn
    /// yields an empty string.
    /// </summary>
    public static string productName
    {
        get
        {
            string ret = string.Empty;

            switch (CommonUseConfig.m_Language)
            {
                case ELanguage.enNone:
                    ret = appName_CN;
                    break;
                case ELanguage.enZh_cn:
                    ret = appName_CN;
                    break;
                case ELanguage.enZh_TW:
                    ret = appName_HK;
                    break;
                case ELanguage.enEn:
                    // Callers must handle this empty result for English.
                    ret = string.Empty;
                    break;
                case ELanguage.enJa_JP:
                    ret = appName_JP;
                    break;
                default:
                    ret = appName_CN;
                    break;
            }

            return ret;
        }
    }

    #region CN
    /// <summary>
    /// Constants are compiled into every caller, so a change here needs any code that reads them to
    /// be rebuilt.
    /// </summary>
    public const int versionCode_CN = 24;
    public const string versionName_CN = "1.3.11.2";


    /// <summary>
    /// Only CN defines a bundle constant, and none of the getters above reads it.
    /// </summary>
    public const string bundle_CN = "com.example.sakura.yj";
    public const string appName_CN = "战国幻武";
    #endregion

    #region HK
    /// <summary>
    /// The HK values are served for enZh_TW.
    /// </summary>
    public const int versionCode_HK = 12245;
    public const string versionName_HK = "1.0.16.2";
    public const string appName_HK = "戰國幻武";
    #endregion

    #region JP
    public const int versionCode_JP = 127467;
    public const string versionName_JP = "1.0.28.2";
    public const string appName_JP = "戦国幻武";
    #endregion 


    #region EN
    /// <summary>
    /// The EN constants have no product name entry.
    /// </summary>
    public const int versionCode_EN = 15;
    public const string versionName_EN = "1.3.8.4";
    #endregion 

    #region iOS
    /// <summary>
    /// Each short version is the build string without its last part, except for EN, where both
    /// strings are the same.
    /// </summary>
    public const string iosXcodeVersion_CN = "1.3.11";
    public const string iosXcodeVersionBuild_CN = "1.3.11.2";

    public const string iosXcodeVersion_HK = "1.0.16";
    public const string iosXcodeVersionBuild_HK = "1.0.16.2";

    public const string iosXcodeVersion_JP = "1.0.28";
    public const string iosXcodeVersionBuild_JP = "1.0.28.2";

    public const string iosXcodeVersion_EN = "1.12.1";
    public const string iosXcodeVersionBuild_EN = "1.12.1";
    #endregion

    //FrameVersion
    public const string frameVersion = "1";
}
