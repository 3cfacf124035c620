/*
 * Fills one read-only row of a league member list with a VIP badge, name, level, league job and
 * capability, and opens the member's profile from its check button. Awake caches the transform
 * before calling InitRely, which needs it to find the children. InitRely adds ButtonEffect and a
 * new UIEventTrigger to the check button and finds the VIP sprite under the VIP label. Init stores
 * only the member uid, which the click handler passes to the player-info view.
 */
using UnityEngine;

public class LeagueMemberInfoItem : CMonoBehaviour
{
	Transform m_trans;
	UILabel m_VipLv_lbl;
	UILabel m_MemberName_lbl;
	UILabel m_MemberLv_lbl;
	UILabel m_MemberPos_lbl;
	UILabel m_MemberPower_lbl;
	GameObject m_Check_btn;
	GameObject m_bg_go;

	int m_MemberId;

	UISprite vip_sprite;

	public void Init(Msg.SimplePlayerLeagueInfo data, int index)
	{
		m_MemberId = data.SimplePlayer.UId;
		
		//vip    
		m_VipLv_lbl.enabled = false;
		if (data.SimplePlayer.VipLevel == 0)
		{
			m_VipLv_lbl.gameObject.SetActive(false);
		}
		else
		{
			m_VipLv_lbl.gameObject.SetActive(true);
			vip_sprite.spriteName = UITools.GetVipSprName(data.SimplePlayer.VipLevel);
		}
		
		m_MemberName_lbl.text = data.UName;
		m_MemberLv_lbl.text = data.SimplePlayer.ULevel.ToString();
		
		string memJob = UITools.GetLeagueTitleName(data.LeagueTitle);
		m_MemberPos_lbl.text = memJob;
		m_MemberPower_lbl.text = data.SimplePlayer.Capability.ToString();

		//奇数丧失背景
		if (index % 2 != 0)
		{
			m_bg_go.SetActive(false);
		}
	}

	public override void InitRely()
	{
		m_VipLv_lbl = GUtil.FindGameObjectInChildren ("VipLevel", m_trans).GetComponent<UILabel>();
		
		m_MemberName_lbl = GUtil.FindGameObjectInChildren ("MemberName",m_trans).GetComponent<UILabel> ();
		
		m_MemberLv_lbl = GUtil.FindGameObjectInChildren ("MemberLevel",m_trans).GetComponent<UILabel> ();
		
		m_MemberPos_lbl = GUtil.FindGameObjectInChildren ("MemberPos",m_trans).GetComponent<UILabel> ();
		
		m_MemberPower_lbl = GUtil.FindGameObjectInChildren ("MemberPower",m_trans).GetComponent<UILabel> ();
		
		m_bg_go = GUtil.FindGameObjectInChildren ("bg",m_trans);
		
		m_Check_btn = GUtil.FindGameObjectInChildren ("CheckBtn",m_trans);
		

		m_Check_btn.AddComponent<ButtonEffect>();
		//点击事件
		UIEventTrigger trigger = m_Check_btn.AddComponent<UIEventTrigger> ();
		EventDelegate del = new EventDelegate (ClickCheckMember);
		trigger.onClick.Add (del);

		//vip图片
		vip_sprite = GUtil.FindGameObjectInChildren("Sprite", m_VipLv_lbl.transform).GetComponent<UISprite>();
	}

	void Awake()
	{
		m_trans = gameObject.transform;
		InitRely ();
	}

	void Start()
	{
	
	}

	void Update()
	{

	}

	void OnDestroy()
	{

	}

	void ClickCheckMember()
	{
		// The profile is opened with no relationship, no source type and the ATK formation.
		PlayerRelationship relation = PlayerRelationship.enNone;

		SingletonMgr.GetGetPlayInfo().Init(m_MemberId, relation, PlayerFromType.enNone, Msg.FormationEnum.ATK);
	}
}
