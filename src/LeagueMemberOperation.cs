/*
 * Shows a popup of actions on one league member (view profile, change job, kick, transfer
 * leadership) and sends the kick or transfer request to the server after the player confirms.
 * Awake finds the four buttons and hooks their clicks. Init then stores the member and the full
 * member list, sets button visibility from the viewer's powers, and moves and reparents the popup.
 * Change job, kick, and any transfer that passes its checks destroy the popup through ClickClose.
 */
using UnityEngine;

public class LeagueMemberOperation : CMonoBehaviour
{
	Transform m_Trans;
	GameObject btn_CheckInfo;
	GameObject btn_ChangePosition;
	GameObject btn_GetOut;
	GameObject btn_SetBoss;


	Msg.SimplePlayerLeagueInfo m_data;

	System.Collections.Generic.List<Msg.SimplePlayerLeagueInfo> m_data1;

	string path1 = "ui/League/PopChangePosition";


	void Awake()
	{
		m_Trans = this.transform;
		InitRely();
	}
	void Start()
	{

	}
	void Update()
	{

	}
	public override void InitRely()
	{
		btn_CheckInfo = GUtil.FindGameObjectInChildren("btn_CheckInfo", m_Trans);
		btn_ChangePosition = GUtil.FindGameObjectInChildren("btn_ChangePosition", m_Trans);
		btn_GetOut = GUtil.FindGameObjectInChildren("btn_GetOut", m_Trans);
		btn_SetBoss = GUtil.FindGameObjectInChildren("btn_SetBoss", m_Trans);

		EventDelegate del = new EventDelegate(ClickCheckInfo);
		UIEventTrigger trigger = btn_CheckInfo.GetComponent<UIEventTrigger>();
		trigger.onClick.Add(del);

		EventDelegate del1 = new EventDelegate(ClickChangePosition);
		UIEventTrigger trigger1 = btn_ChangePosition.GetComponent<UIEventTrigger>();
		trigger1.onClick.Add(del1);

		EventDelegate del2 = new EventDelegate(ClickGetOut);
		UIEventTrigger trigger2 = btn_GetOut.GetComponent<UIEventTrigger>();
		trigger2.onClick.Add(del2);

		EventDelegate del3 = new EventDelegate(ClickSetBoss);
		UIEventTrigger trigger3 = btn_SetBoss.GetComponent<UIEventTrigger>();
		trigger3.onClick.Add(del3);
	}

	public void Init(Msg.SimplePlayerLeagueInfo data, System.Collections.Generic.List<Msg.SimplePlayerLeagueInfo> data1, Vector3 v3, Vector3 offset, Transform tran)
	{
		m_data = data;
		m_data1 = data1;
		// Button visibility is set first. The position is then set in world space, the offset is
		// added in local space, and the parent is assigned last, which keeps the world position.
		CheckPower();
		m_Trans.position = v3;
		m_Trans.localPosition += offset;
		m_Trans.parent = tran;
	}

	void CheckPower()
	{
		btn_SetBoss.SetActive(LeagueDataMgr.CheckPower(LeaguePowerType.TransferLeague));

		//改变成员权限
		btn_GetOut.SetActive(LeagueDataMgr.CheckPower(LeaguePowerType.KickMember) && SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueTitle < m_data.LeagueTitle);
		btn_ChangePosition.SetActive(LeagueDataMgr.CheckPower(LeaguePowerType.ChangeJob) && SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueTitle < m_data.LeagueTitle);

		//转换盟主需要和角色上次更新联盟时间过12小时

		//换算毫秒值  
		int num = 43200000;
		
		if (SingletonMgr.GetHeartBeatMgr().GetServerTime() - SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LastUpdateLeagueTime < num)
			GUtil.FindGameObjectInChildren("Sprite", btn_SetBoss.transform).GetComponent<UISprite>().color = Color.gray;
	}

	void ClickCheckInfo()
	{
		SingletonMgr.GetGetPlayInfo().Init(m_data.SimplePlayer.UId, PlayerRelationship.enNone, PlayerFromType.enFromLeagueChat, Msg.FormationEnum.ATK);
	}

	void ClickChangePosition()
	{
		GameObject go = UITools.InstantiateGameObject(path1, GameObject.Find("UIRoot").transform, true, true);
		PopChangePosition popchange = go.AddComponent<PopChangePosition>();
		popchange.Init(m_data, m_data1);

		ClickClose();
	}

	void ClickGetOut()
	{
		SingletonMgr.GetPop().PopWindowUnderUIRoot(MultiLanguageUtil.ConvertLanguage("是否将") + m_data.SimplePlayer.SimpleUName + MultiLanguageUtil.ConvertLanguage("踢出联盟？"), new PopWindow.CallYes(ComfirmGetOut), null);
		ClickClose();
	}

	void ComfirmGetOut(object Obj)
	{
		
		// The kick request carries only the target uid, serialized into a memory stream and sent
		// under the KickLeaguePlayer command id.
		Msg.KickLeaguePlayer kickleague = new Msg.KickLeaguePlayer();
		kickleague.Uid = m_data.SimplePlayer.UId;
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		Msg.KickLeaguePlayer.Serialize(stream, kickleague);
		SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.KickLeaguePlayer, stream);
	}

	void ClickSetBoss()
	{
		//在弹劾期间，盟主无法转移
		if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueImpeachment != null && SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LeagueImpeachment.ImpeachmentTime != 0)
		{
			SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("盟主被弹劾中无法移交盟主") });
			return;
		}

		//计算换算毫秒值  
		TDStruct.default_value deftableDble = Tuner.Data.TDRoot.getTable("default_value").GetStruct<TDStruct.default_value>(233);
		int num = deftableDble.value * 60 * 60 * 1000;

		if (SingletonMgr.GetHeartBeatMgr().GetServerTime() - SingletonMgr.GetDataPool().m_leagueDataMgr.m_LeagueInfo.LastUpdateLeagueTime < num)
		{
			SingletonMgr.GetPop().PopPrompt(new string[] { string.Format(MultiLanguageUtil.ConvertLanguage("转让盟主间隔为{0}小时"), deftableDble.value) });
			return;
		}

		string str = string.Format(MultiLanguageUtil.ConvertLanguage("是否将盟主移交给{0}？"), m_data.SimplePlayer.SimpleUName);
		SingletonMgr.GetPop().PopWindowUnderUIRoot(str, new PopWindow.CallYes(ComfirmSetBoss), null);
		ClickClose();
	}

	void ComfirmSetBoss(object Obj)
	{
		// The transfer request carries only the target uid as MadeUID, sent under the MadeLeague
		// command id.
		Msg.MadeLeague leaderMsg = new Msg.MadeLeague();
		leaderMsg.MadeUID = m_data.SimplePlayer.UId;
		System.IO.MemoryStream stream = new System.IO.MemoryStream();
		Msg.MadeLeague.Serialize(stream, leaderMsg);
		SingletonMgr.GetClient().SendMessage((int)Msg.CmdEnum.MadeLeague, stream);
	}
	
	public void ClickClose()
	{
		Object.Destroy(this.gameObject);
	}
}
