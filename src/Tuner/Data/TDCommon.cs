namespace Tuner.Data
{
    public static class TDCommon
    {
        /// <summary>
        /// Some row classes name the languages as TDCommon.ELanguage; these are the game's own
        /// ELanguage values, so they compare and switch against CommonUseConfig.m_Language.
        /// </summary>
        public static class ELanguage
        {
            public const global::ELanguage enZh_cn = global::ELanguage.enZh_cn;
            public const global::ELanguage enZh_TW = global::ELanguage.enZh_TW;
            public const global::ELanguage enEn = global::ELanguage.enEn;
            public const global::ELanguage enJa_JP = global::ELanguage.enJa_JP;
        }
    }
}
