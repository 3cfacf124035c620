/// <summary>
/// Paths of the effect asset bundles in the resource package.
/// </summary>
public static class EffectConfig
{
    /// <summary>
    /// The login screen's cloud effect, used when the DressingPage row names none.
    /// </summary>
    public static string m_Login_ = "/assets/effect/eff_ui_login_yun.assetbundle";

    /// <summary>
    /// The glow on the main city's card-pack buttons (01) and on its first-recharge button (02).
    /// </summary>
    public static string m_rechargeBuff01 = "/assets/effect/eff_ui_rechargebuff_01.assetbundle";
    public static string m_rechargeBuff02 = "/assets/effect/eff_ui_rechargebuff_02.assetbundle";

    /// <summary>
    /// The burst on a hero card made from fragments, and its variant for quality 5 heroes.
    /// </summary>
    public static string m_CardSynthesis = "/assets/effect/eff_ui_card_synthesis.assetbundle";
    public static string m_LGCardSynthesis = "/assets/effect/eff_ui_card_synthesis_lg.assetbundle";

    /// <summary>
    /// The flash on a soul item's frame when it levels up.
    /// </summary>
    public static string mUpEffect = "/assets/effect/eff_ui_godsoul_levelup.assetbundle";

    /// <summary>
    /// The looping effects on a unit while a buff holds it: burning, poison, silence, taunt, stun,
    /// imprisonment and construction; and the flash of a summon.
    /// </summary>
    public static string m_burningEffect = "/assets/effect/eff_buff_burning.assetbundle";
    public static string m_poisonEffect = "/assets/effect/eff_buff_poison.assetbundle";
    public static string m_silentEffect = "/assets/effect/eff_buff_silent.assetbundle";
    public static string m_tauntEffect = "/assets/effect/eff_buff_taunt.assetbundle";
    public static string m_stunEffect = "/assets/effect/eff_buff_stun.assetbundle";
    public static string m_imprisonEffect = "/assets/effect/eff_buff_imprison.assetbundle";
    public static string m_constructionEffect = "/assets/effect/eff_buff_construction.assetbundle";
    public static string m_summonEffect = "/assets/effect/eff_summon.assetbundle";
}
