/*
 * Shows a short message pop for the guessing game and closes it on a mask click or Esc, first
 * running an optional callback. Init picks one of five texts by index.
 */
using System;
using UnityEngine;

public class AnniversaryActivityPop : CMonoBehaviour, IEscHandler
{
    private GameObject mMask;
    private UILabel mDes;

    //回调
    private ClosePopCallBack mCallBack;
    private AnniversaryActivityGuessInfo mMgr;
	
	void Awake()	
	{
        InitRely();
	}
	
	public override void InitRely()
	{
        mMask = GUtil.FindGameObjectInChildren("mask", this.transform);
        mMask.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnBackClick));
        mDes = GUtil.FindGameObjectInChildren("Des", this.transform).GetComponent<UILabel>();

        // Plays the UI sound once, when the pop's widgets are resolved.
        SingletonMgr.GetSoundMgr().PlayUISound("se_shouzha",false); 
	}



    public void Init(int Index, ClosePopCallBack callBack)
    {
        mCallBack = callBack;
        // Indexes 1 to 5 each set a text. Any other index leaves the label text unchanged.
        switch (Index)
        {
            case 1:
                mDes.text = MultiLanguageUtil.ConvertLanguage("手札游乐开始~只要同时翻开相同的手札图案，即可获得对应的道具奖励，祝您好运！");
                break;
            case 2:
                mDes.text = MultiLanguageUtil.ConvertLanguage("本次翻牌没有组成相同的手札图案，千万不要灰心，游戏继续（消耗一次天启次数），您仍有机会获得全部奖励！");
                break;
            case 3:
                mDes.text = MultiLanguageUtil.ConvertLanguage("本次翻牌组成了相同的手札图案，恭喜您！领取奖励后，游戏将继续进行！");
                break;
            case 4:
                mDes.text = MultiLanguageUtil.ConvertLanguage("本次翻牌组成了相同的手札图案，恭喜您！您已经获得了本轮活动的全部奖励，祝您下次仍然好运。");
                break;
            case 5:
                mDes.text = MultiLanguageUtil.ConvertLanguage("本次翻牌没有组成相同的手札图案，本轮游戏结束。系统将展示本轮全部手札内容，请查看！");
                break;
          
           
        }
    }


    public void CallWhenEsc()
    {
        // The callback is optional: when it is null it is skipped, and the pop is destroyed either
        // way.
        if (mCallBack != null)
        {
            mCallBack();

        }

        Destroy(gameObject);
    }


    private void OnBackClick()
    {
        if (mCallBack != null)
        {
            mCallBack();
           
        }

        Destroy(gameObject);
    }


}
