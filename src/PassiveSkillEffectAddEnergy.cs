/*
 * Adds value1 energy to the activated unit, then shows an effect on the source's leader icon. The
 * effect is the first prefab below 2 energy and the second at 2 or more. An effect shown earlier
 * is removed first, so only the latest stays on the icon.
 */
using UnityEngine;

/// <summary>
/// 增加能量，
/// 达到2点显示
/// </summary>
public class PassiveSkillEffectAddEnergy : PassiveSkillEffectBase
{
    /// <summary>
    /// Id of the icon effect now playing; -1 means none has been shown yet.
    /// </summary>
    private int m_effectId = -1;
	public PassiveSkillEffectAddEnergy()
    {
	}

    protected override void SetActive(int unitId)
    {
		UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unit.GetUnitBattleCalculateInfo().AddEnergy((int)m_effectParam.m_value1);
        ShowIcon();
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
    }

    private void ShowIcon()
    {
        // Removes the old effect before playing a new one, so repeated activations don't stack
        // effects on the icon.
        if (m_effectId != -1)
        {
            CloseIcon();
        }
        UnitBase unit = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex);
        BattleLeaderIcon icon = m_battleModule.GetBattleUIMgr().GetBattleIconMgr().GetBattleIcon(m_srcUnitIndex) as BattleLeaderIcon;
        string prefab = string.Empty;
        // Energy 1 selects the first prefab, while 2, 3 or more all select the second.
        if (unit.GetUnitBattleCalculateInfo().GetEnergy() < 2)
        {
            prefab = "/assets/effect/Eff_Ashi_TiShi_01.assetbundle";
        }
        else
        {
            prefab = "/assets/effect/Eff_Ashi_TiShi_02.assetbundle";
        }
        // When the icon is missing or is not a BattleLeaderIcon, nothing plays and m_effectId
        // keeps its previous value.
        if (icon != null)
        {
            m_effectId = icon.PlayLowestUIEffect(prefab);
        }
    }

    private void CloseIcon()
    {
        BattleLeaderIcon icon = m_battleModule.GetBattleUIMgr().GetBattleIconMgr().GetBattleIcon(m_srcUnitIndex) as BattleLeaderIcon;
        if (icon != null)
        {
            icon.RemoveUIEffect(m_effectId);
        }
    }
}
