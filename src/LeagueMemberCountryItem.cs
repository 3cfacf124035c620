/*
 * Fills one row of a league member list with the member's name, post title, VIP level, weekly
 * donation against total contribution, war power score and home-city location, and opens follow-up
 * panels from its two buttons. Awake calls InitRely to find the child widgets and hook both button
 * clicks. Init must run after that: it stores the member record and the owning
 * LeagueMemberUIManager, and both click handlers read them later. The check button spawns a
 * LeagueMemberOperation popup under itself. The setting button asks for confirmation and then
 * spawns the post-change panel under the manager.
 */
using UnityEngine;

public class LeagueMemberCountryItem : CMonoBehaviour
{
	UILabel lbl_Vip;
	UILabel lbl_Name;
	UILabel lbl_Post;
	UILabel lbl_Contribution;
	UILabel lbl_ForceValue;
	UILabel lbl_Place;
	UILabel lbl_Position;
	UILabel lbl_Job;
	GameObject btn_Check;
	GameObject btn_Setting;
	UISprite spriteBg;
	string pathOperation = "ui/League/LeagueMemberOperation";
	string pathChangePanel = "ui/League/LeagueMemberCountryChangePanel";
	string pathChangePost = "ui/League/LeagueMemberCountryChangePost";

	Msg.SimplePlayerLeagueInfo data;

	LeagueMemberUIManager leagueMemberUIManager;

	void Awake()
	{
		InitRely();
	}
	public override void InitRely()
	{
		lbl_Vip = GUtil.FindGameObjectInChildren("lbl_Vip", this.transform).GetComponent<UILabel>();
		lbl_Name = GUtil.FindGameObjectInChildren("lbl_Name", this.transform).GetComponent<UILabel>();
		lbl_Post = GUtil.FindGameObjectInChildren("lbl_Post", this.transform).GetComponent<UILabel>();
		lbl_Contribution = GUtil.FindGameObjectInChildren("lbl_Contribution", this.transform).GetComponent<UILabel>();
		lbl_ForceValue = GUtil.FindGameObjectInChildren("lbl_ForceValue", this.transform).GetComponent<UILabel>();
		lbl_Place = GUtil.FindGameObjectInChildren("lbl_Place", this.transform).GetComponent<UILabel>();
		lbl_Position = GUtil.FindGameObjectInChildren("lbl_Position", this.transform).GetComponent<UILabel>();
		lbl_Job = GUtil.FindGameObjectInChildren("lbl_Job", this.transform).GetComponent<UILabel>();

		btn_Check = GUtil.FindGameObjectInChildren("btn_Check", this.transform);
		btn_Check.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickCheck));

		btn_Setting = GUtil.FindGameObjectInChildren("btn_Setting", this.transform);
		btn_Setting.GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnClickSetting));

		spriteBg = GUtil.FindGameObjectInChildren("bg", this.transform).GetComponent<UISprite>();
	}

	public void Init(Msg.SimplePlayerLeagueInfo data, int index, LeagueMemberUIManager leagueMemberUIManager)
	{
		this.data = data;
		this.leagueMemberUIManager = leagueMemberUIManager;

		// Even indices (0, 2, 4…) get a faint background at alpha 0.1 so that rows alternate; odd
		// rows keep their existing alpha.
		if (index % 2 == 0)
		{
			spriteBg.alpha = 0.1f;
		}

		lbl_Name.text = data.SimplePlayer.SimpleUName;

		// The member's title city id selects a WorldCastle row. A WorldCastleTitle of 0 leaves the
		// post label blank; any other value is looked up in the Title table.
		TDStruct.WorldCastle worldCastle = Tuner.Data.TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(data.DisTitleWorldCityId);
		if (worldCastle.WorldCastleTitle == 0)
		{
			lbl_Post.text = string.Empty;
		}
		else
		{
			TDStruct.Title title = Tuner.Data.TDRoot.getTable("Title").GetStruct<TDStruct.Title>(worldCastle.WorldCastleTitle);
			// NGUI colour tags wrap the title name: IDs up to 8 get one colour and higher IDs
			// another, and [-] closes the tag. The square brackets also pass through the language
			// converter.
			lbl_Post.text = (title.ID <= 8 ? "[551A4D]" : "[53331F]") + MultiLanguageUtil.ConvertLanguage("【") + title.TitleName + MultiLanguageUtil.ConvertLanguage("】") + "[-]";
		}

		lbl_Vip.text = data.SimplePlayer.VipLevel.ToString();
		// VIP level 0 hides the label instead of showing 0.
		if (data.SimplePlayer.VipLevel == 0)
		{
			lbl_Vip.gameObject.SetActive(false);
		}

		// Shown as weekly donation / total contribution, for example 120/3400.
		lbl_Contribution.text = data.WeekDonationValue.ToString() + "/" + data.LeagueContribution;
		lbl_ForceValue.text = data.CountryWarPowerScore.ToString();
		// The main city's server point id becomes a logic map coordinate. That coordinate picks a
		// map group, whose GroupPatch name fills the place label, and the raw x,y fills the
		// position label, for example (12,34).
		Vector2ixy serverCoord = GlobalWarCellWorld.ConvertServerIdToLogicPos(data.CountryWarMainCityCenterPointId);
		int group = GlobalWarMapUtil.GetGroup(serverCoord);
		TDStruct.GroupPatch groupPatch = Tuner.Data.TDRoot.getTable("GroupPatch").GetStruct<TDStruct.GroupPatch>(group);
		lbl_Place.text = groupPatch.Name;
		lbl_Position.text = "(" + serverCoord.m_x + "," + serverCoord.m_y + ")";
		lbl_Job.text = UITools.GetLeagueTitleName(data.LeagueTitle);

		// This method only ever activates the setting button, and only when the viewer's own
		// league title is owner.
		if (SingletonMgr.GetDataPool().m_leagueDataMgr.m_PlayerLeagueInfo.LeagueTitle == Msg.LeagueTitleEnum.owner)
		{
			btn_Setting.SetActive(true);
		}
		// The viewer's own row hides the check button, so no operation popup opens on oneself.
		if (data.SimplePlayer.UId == SingletonMgr.GetDataPool().PlayerInfo.Uid)
		{
			btn_Check.SetActive(false);
		}
	}

	void Update()
	{
	
	}

	void OnClickCheck()
	{
		// The popup is a child of the button, placed at the button's world position with a zero
		// offset. The manager raises its mask and keeps the popup in obj_LeagueMemberOperation.
		GameObject go = UITools.InstantiateGameObject(pathOperation, btn_Check.transform, true, true);
		LeagueMemberOperation opertation = go.AddComponent<LeagueMemberOperation>();
		opertation.Init(data, leagueMemberUIManager.m_data, btn_Check.transform.position, Vector3.zero, leagueMemberUIManager.transform);

		leagueMemberUIManager.ClickOpenPanelMask();
		leagueMemberUIManager.obj_LeagueMemberOperation = go;
	}

	void OnClickSetting()
	{
		SingletonMgr.GetPop().PopWindowUnderUIRoot(MultiLanguageUtil.ConvertLanguage("联盟占领城池（本城，部分支城）将获得职役，可将职役任命给联盟成员。"),
		new PopWindow.CallYes(delegate (object value)
		{
			// On confirm, an empty GUtil.GetLeagueTitleWorldCity result shows a prompt instead of
			// the panel. Otherwise the post-change panel opens under the manager, and the manager
			// records this member as selectInfo.
			if (GUtil.GetLeagueTitleWorldCity().Count <= 0)
			{
				SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("无官职可任命") });
			}
			else
			{
				GameObject go = UITools.InstantiateGameObject(pathChangePost, leagueMemberUIManager.transform, true, true);
				LeagueMemberCountryChangePost changePanel = go.AddComponent<LeagueMemberCountryChangePost>();
				changePanel.Init(data);
				leagueMemberUIManager.selectInfo = data;
			}
		}), (PopWindow.CallNo)null, MultiLanguageUtil.ConvertLanguage("任命"), string.Empty, (object)null);
	}
}
