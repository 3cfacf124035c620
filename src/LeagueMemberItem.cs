/*
 * Fills one row of a league member list with a VIP badge, name, league job, capability,
 * contribution and an online or offline-duration state, and opens the operation popup from its
 * check button. Awake caches the transform and runs InitRely, which finds the child widgets and
 * hooks the click. Init must follow with the member record and the owning LeagueMemberUIManager,
 * because ClickCheckState reads both.
 */
using UnityEngine;

public class LeagueMemberItem : CMonoBehaviour
{
	Transform m_Trans;
	UISprite spr_bg;
	GameObject lbl_Vip;
	UILabel lbl_Name;
	UILabel lbl_Position;
	UILabel lbl_FightValue;
	UILabel lbl_Contribution;
	UILabel lbl_State;
	GameObject btn_Check;

	Msg.SimplePlayerLeagueInfo m_data;

	LeagueMemberUIManager m_data1;

	UISprite vip_sprite;

	string path1 = "ui/League/LeagueMemberOperation";

	void Awake()
	{
		m_Trans = this.transform;
		InitRely();
	}
	public override void InitRely()
	{
		spr_bg = GUtil.FindGameObjectInChildren("bg", m_Trans).GetComponent<UISprite>();
		lbl_Vip = GUtil.FindGameObjectInChildren("lbl_Vip", m_Trans);
		lbl_Name = GUtil.FindGameObjectInChildren("lbl_Name", m_Trans).GetComponent<UILabel>();
		lbl_Position = GUtil.FindGameObjectInChildren("lbl_Position", m_Trans).GetComponent<UILabel>();
		lbl_FightValue = GUtil.FindGameObjectInChildren("lbl_FightValue", m_Trans).GetComponent<UILabel>();
		lbl_Contribution = GUtil.FindGameObjectInChildren("lbl_Contribution", m_Trans).GetComponent<UILabel>();
		lbl_State = GUtil.FindGameObjectInChildren("lbl_State", m_Trans).GetComponent<UILabel>();
		btn_Check = GUtil.FindGameObjectInChildren("btn_Check", m_Trans);

		vip_sprite = GUtil.FindGameObjectInChildren("Sprite", lbl_Vip.transform).GetComponent<UISprite>();

		EventDelegate del = new EventDelegate(ClickCheckState);
		UIEventTrigger trigger = btn_Check.GetComponent<UIEventTrigger>();
		trigger.onClick.Add(del);
	}



	public void Init(Msg.SimplePlayerLeagueInfo data, int index, LeagueMemberUIManager data1)
	{
		m_data = data;
		m_data1 = data1;
		// Even indices get a background alpha of 0.1 so that rows alternate.
		if (index % 2 == 0)
		{
			spr_bg.alpha = 0.1f;
		}

		if (data.SimplePlayer != null && data.SimplePlayer.VipLevel > 0)
		{
			//防止空引用
			vip_sprite.gameObject.SetActive(true);
			vip_sprite.spriteName = UITools.GetVipSprName(data.SimplePlayer.VipLevel);
		}

		else
		{
			//没有VIP等级，啥也不显示
			vip_sprite.gameObject.SetActive(false);
		}

		if (data.SimplePlayer.VipLevel == 0)
		{
			lbl_Vip.gameObject.SetActive(false);
		}

		lbl_Name.text = data.SimplePlayer.SimpleUName;
		lbl_Position.text = UITools.GetLeagueTitleName(data.LeagueTitle);
		lbl_FightValue.text = data.SimplePlayer.Capability.ToString();
		lbl_Contribution.text = data.LeagueContribution.ToString();

		if (data.SimplePlayer.IsOnline)
		{
			lbl_State.text = MultiLanguageUtil.ConvertLanguage("在线");
		}
		else
		{
			// Offline time is server time minus OfflineTime, both in milliseconds, reduced to days
			// and weeks by integer division. For example, 3.5 days (302400000 ms) gives day = 3
			// and the days text. Seven days or more shows the one-week text, and under one day
			// shows only the offline text.
			long currenttime = SingletonMgr.GetHeartBeatMgr().GetServerTime();
			long leavetime = currenttime - data.SimplePlayer.OfflineTime;
			if (leavetime / 1000 / 60 / 60 / 24 / 7 >= 1)
			{
				//大于一周记为一周
				lbl_State.text = MultiLanguageUtil.ConvertLanguage("离线一周");
			}
			else if (leavetime / 1000 / 60 / 60 / 24 >= 1 && leavetime / 1000 / 60 / 60 / 24 / 7 < 1)
			{
				//超过一天小于一周
				int day = (int)(leavetime / 1000 / 60 / 60 / 24);
				lbl_State.text = MultiLanguageUtil.ConvertLanguage("离线") + day.ToString() + MultiLanguageUtil.ConvertLanguage("天");
			}
			else if (leavetime / 1000 / 60 / 60 / 24 < 1)
			{
				//不足一天，只显示离线
				lbl_State.text = MultiLanguageUtil.ConvertLanguage("离线");
			}
		}

		// The viewer's own row hides the check button.
		if (data.SimplePlayer.UId == SingletonMgr.GetDataPool().PlayerInfo.Uid)
			btn_Check.SetActive(false);
	}

	void ClickCheckState()
	{
		// The popup is spawned under the button, placed at the button's world position and then
		// moved up 3 in local space. The manager raises its mask and keeps the popup in
		// obj_LeagueMemberOperation.
		GameObject go = UITools.InstantiateGameObject(path1, btn_Check.transform, true, true);
		LeagueMemberOperation opertation = go.AddComponent<LeagueMemberOperation>();
		opertation.Init(m_data, m_data1.m_data, btn_Check.transform.position, new Vector3(0, 3, 0), m_data1.transform);

		m_data1.ClickOpenPanelMask();
		m_data1.obj_LeagueMemberOperation = go;
	}
}
