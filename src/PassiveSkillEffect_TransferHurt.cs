using System;
using Tuner.Resource;
using UnityEngine;

/// <summary>
/// On activation, registers a transfer-hurt entry with m_value1 on the activated unit and keeps the
/// returned id; deactivation removes that entry by the same id. When m_value2 is positive it also
/// requests two effect bundles asynchronously. Each load callback instantiates its prefab under the
/// battle main UI and moves it and all its children to layer 9. Deactivation destroys whichever of
/// the two instances exists at that time.
/// </summary>
public class PassiveSkillEffect_TransferHurt : PassiveSkillEffectBase
{
    /// <summary>
    /// The handle returned by AddTransferHurt, needed because removal works by id.
    /// </summary>
    private int m_effectid;

    private GameObject m_effectGO;

    private GameObject m_effectGO2;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        this.m_effectid = unitInAndOutBattle.GetUnitBattleCalculateInfo().AddTransferHurt(new UnitPropertyChange(unitId, PassiveSkillEffectType.TransferHurt, this.m_effectParam.m_value1, this.m_effectParam.m_talentSkillName));
        // m_value2 acts only as an on/off switch for the visuals; its size is not used here.
        if (this.m_effectParam.m_value2 > 0f)
        {
            string loadFileURL = Tuner.LocationHelper.GetLoadFileURL("/assets/effect/Eff_DCXZ_UI_01.assetbundle");
            FrameUtil.GetResRoot().AddRequestCheckCallback(loadFileURL, "ab", new ResourceCallback(this.LoadSceneSkillEffectCallBack), this.m_battleModule.GetCallbackCheckObj(), null);
            loadFileURL = Tuner.LocationHelper.GetLoadFileURL("/assets/effect/Eff_DCXZ_UI_map01.assetbundle");
            FrameUtil.GetResRoot().AddRequestCheckCallback(loadFileURL, "ab", new ResourceCallback(this.LoadSceneSkillEffectCallBack2), this.m_battleModule.GetCallbackCheckObj(), null);
        }
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
        UnitBase unitInAndOutBattle = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        unitInAndOutBattle.GetUnitBattleCalculateInfo().RemoveTransferHurt(this.m_effectid);
        // Either object may still be null when deactivating, if its load failed or has not come
        // back yet.
        if (this.m_effectGO != null)
        {
            UnityEngine.Object.Destroy(this.m_effectGO);
        }
        if (this.m_effectGO2 != null)
        {
            UnityEngine.Object.Destroy(this.m_effectGO2);
        }
    }

    private void LoadSceneSkillEffectCallBack(string url, object value, E_Resource_ErrorCode result, string message, object param)
    {
        // On a failed load nothing is created, and m_effectGO stays as it was.
        if (result == E_Resource_ErrorCode.Success)
        {
            GameObject gameObject = value as GameObject;
            this.m_effectGO = UITools.InstantiateGameObject(gameObject, this.m_battleModule.GetBattleUIMgr().m_battleMainUI.transform, true, true);
            // The scale is reset to one after parenting the instance under the UI transform.
            this.m_effectGO.transform.localScale = Vector3.one;
            this.m_effectGO.layer = 9;
            // Setting a GameObject's layer does not change its children, so every descendant is
            // set to layer 9 one by one.
            System.Collections.Generic.List<GameObject> allChildRecursiveNew = GUtil.GetAllChildRecursiveNew(this.m_effectGO.transform);
            foreach (GameObject current in allChildRecursiveNew)
            {
                current.layer = 9;
            }
        }
    }

    private void LoadSceneSkillEffectCallBack2(string url, object value, E_Resource_ErrorCode result, string message, object param)
    {
        if (result == E_Resource_ErrorCode.Success)
        {
            // Same steps as the first callback, but the instance is stored in m_effectGO2.
            GameObject gameObject = value as GameObject;
            this.m_effectGO2 = UITools.InstantiateGameObject(gameObject, this.m_battleModule.GetBattleUIMgr().m_battleMainUI.transform, true, true);
            this.m_effectGO2.transform.localScale = Vector3.one;
            this.m_effectGO2.layer = 9;
            System.Collections.Generic.List<GameObject> allChildRecursiveNew = GUtil.GetAllChildRecursiveNew(this.m_effectGO2.transform);
            foreach (GameObject current in allChildRecursiveNew)
            {
                current.layer = 9;
            }
        }
    }
}
