/*
 * Shows a first-recharge popup whose button opens either the VIP benefits panel or the recharge
 * panel, depending on the player's purchase data. Awake finds the child widgets and registers the
 * popup on the escape-key stack, and OnDestroy removes it again. The mask and the escape key both
 * destroy the popup. Init runs after Awake: it starts an asynchronous effect load, picks the
 * localized banner texture and decides the button state. The load callback later instantiates the
 * effect under the "effect" child and repeats the same state check.
 */
using System;
using System.Collections.Generic;
using Tuner.Resource;
using UnityEngine;

public class FirstRecharge : CMonoBehaviour,IEscHandler
{
    private UITexture mTex;
    private GameObject mMask;
    private GameObject mBtn;
    /// <summary>
    /// Set by Init when VIP gift 1 is not bought and at least one double-reward purchase exists;
    /// OnBtnClick reads it to choose the target panel.
    /// </summary>
    private bool IsGetAward;
    private GameObject effect;

    void Awake()
    {
        InitRely();
        // Registering here lets the escape key reach CallWhenEsc; the matching PopESC in OnDestroy
        // takes the entry off the stack when the popup goes away.
        SingletonMgr.GetJumpTo().PushESC(gameObject, this);
    }
    public override void InitRely()
    {
        mTex = GUtil.FindGameObjectInChildren("Texture", transform).GetComponent<UITexture>();
        mMask = GUtil.FindGameObjectInChildren("mask", transform).gameObject;
        mMask.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnMaskClick));
        mBtn = GUtil.FindGameObjectInChildren("Btn", transform).gameObject;
        mBtn.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBtnClick));
        effect = GUtil.FindGameObjectInChildren("effect", transform).gameObject;
    }

    public void Init()
    {
        string loadingEffectURL = Tuner.LocationHelper.GetLoadFileURL("/assets/effect/"+ "EFF_UI_ShouChong_01" +".assetbundle");
        // The effect object is passed as the callback parameter, so the loaded effect becomes its
        // child. The load can finish after Init returns, which is why the callback repeats the
        // award check.
        FrameUtil.GetResRoot().AddRequestCheckCallback(
            loadingEffectURL,
            "ab",
            LoadUIEffectCallBack1,
            gameObject,
            effect);

        // The simplified-Chinese texture is the default; Japanese, traditional Chinese and English
        // replace it, and every other language keeps the default.
        mTex.mainTexture = ResourcesWrapper.Load("texture/res_ch/vip") as Texture;
        if (CommonUseConfig.m_Language == ELanguage.enJa_JP)
        {
            mTex.mainTexture = ResourcesWrapper.Load("texture/res_jp/vip_jp") as Texture;
        }
        else if (CommonUseConfig.m_Language == ELanguage.enZh_TW)
        {
            mTex.mainTexture = ResourcesWrapper.Load("texture/res_ct/vip_ct") as Texture;
        }
        else if (CommonUseConfig.m_Language == ELanguage.enEn)
        {
            mTex.mainTexture = ResourcesWrapper.Load("texture/res_en/vip_en") as Texture;
        }
        // Claim state: VIP gift 1 not bought and the double-reward list non-empty. The button is
        // reskinned to btn03, IsGetAward is set and the effect's current children are removed.
        if (SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPGift.Contains(1) == false&&SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Count>0)
        {
            UILabel label = GUtil.FindGameObjectInChildren("Label", mBtn.transform).GetComponent<UILabel>();
            mBtn.GetComponent<UISprite>().spriteName = "btn03";
            label.text =MultiLanguageUtil.ConvertLanguage("领取");
            IsGetAward = true;
            // Unity's Destroy takes effect at the end of the frame, so childCount does not shrink
            // during this loop and every child is reached.
            for (int i = 0; i < effect.transform.childCount; i++)
            {
                Destroy(effect.transform.GetChild(i).gameObject);
            }
        }
    }

    public void LoadUIEffectCallBack1(
       string url,
           object value,
           E_Resource_ErrorCode result,
           string message,
           object param
       )
    {
        if (result == E_Resource_ErrorCode.Success)
        {
            GameObject inResObj = value as GameObject;
            GameObject srcParent = param as GameObject;

            GameObject InObj = UITools.InstantiateGameObject(
                inResObj,
                srcParent.transform,
                true,
                true);

            // The effect's render queue is set relative to the button widget, and layer 8 is
            // applied to the root and to every descendant returned by GetAllChildRecursiveNew.
            UITools.ChangeUIEffectRenderQueueByMax(mBtn.GetComponent<UIWidget>(), InObj);
            InObj.layer = 8;
           List<GameObject> NewList= GUtil.GetAllChildRecursiveNew(InObj.transform);
            foreach (var VARIABLE in NewList)
            {
                VARIABLE.layer = 8;
            }
            // Same claim-state check as Init, applied to the newly instantiated effect, which may
            // arrive after Init's cleanup loop has already run.
            if (SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPGift.Contains(1) == false && SingletonMgr.GetDataPool().PlayerInfo.BoughtVIPDoubleReward.Count > 0)
            {
                for (int i = 0; i < InObj.transform.childCount; i++)
                {
                    Destroy(InObj.transform.GetChild(i).gameObject);
                }
            }
        }
        else
        {
            Debug.LogError("LoadUICallBack error " + result);
           
        }
    }

    public void CallWhenEsc()
    {
        // Escape behaves exactly like a mask click; the resulting destroy triggers OnDestroy,
        // which pops the escape entry.
        OnMaskClick();
    }
    void OnDestroy()
    {
        SingletonMgr.GetJumpTo().PopESC(gameObject);
    }

    void OnMaskClick()
    {
        Destroy(gameObject);
    }

    void OnBtnClick()
    {
        // Both branches set isFirstClickRecharge and open the recharge UI. Only the starting panel
        // differs: EVIPDes when IsGetAward is set, ERecharge otherwise.
        if (IsGetAward)
        {
            SingletonMgr.GetDataPool().PlayerInfo.isFirstClickRecharge = true;
            JumpVIPData data = new JumpVIPData();
            data.CurrentPanel = VIPUIManager.EVIP.EVIPDes;//跳转到VIP福利一栏
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRecharge, data);
        }
        else
        {
            SingletonMgr.GetDataPool().PlayerInfo.isFirstClickRecharge = true;
            JumpVIPData data = new JumpVIPData();
            data.CurrentPanel = VIPUIManager.EVIP.ERecharge;//跳转到VIP充值一栏
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enRecharge, data);
        }
    }
}
