/*
 * Renders one marching formation on the world map: a walking army sprite, an attack line from the
 * begin cell to the end cell, and an animated flag above the end cell. SetData runs a one-time
 * Init and picks the army atlas. It then hides the army, or computes the line, travel time,
 * elapsed time and walking direction, before calling OnUpdate(0). Each later OnUpdate moves the
 * sprite, advances the frames and fires a box tween on arrival. It also hides the army once the
 * formation has returned, settled or gone idle, and raises NeedRefresh for the caller.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 世界地图移动的军队
/// </summary>
public class GlobalWarMovingArmy : MonoBehaviour
{
    public GlobalWarCellWorld m_cellWorld = null;

    /// <summary>
    /// Static, so the direction tables, flag frames and line textures load once for all instances.
    /// InitArmyAnimation checks and sets it.
    /// </summary>
    static bool m_hasInitAnimation = false;

    public string m_debugState = string.Empty;

    private Msg.CountryWarSimpleFormation m_formationMsg = null;
    private Vector3 m_begin2dPos = Vector3.zero;
    private Vector3 m_end2dPos = Vector3.zero;
    private bool m_isAppear = true;

    private List<string> m_armyAnimationList = new List<string>();
    /// <summary>
    /// Shared by all instances; each key is a direction vector and each value a seven-frame walk
    /// cycle. SetData assigns the best-matching list by reference, so these lists must not be
    /// modified.
    /// </summary>
    private static Dictionary<Vector3, List<string>> m_dirToAnimationDic = new Dictionary<Vector3, List<string>>();
    /// <summary>
    /// At 0.066 seconds per frame, a seven-frame walk loop lasts about 0.46 seconds and the
    /// eight-frame flag loop about 0.53 seconds.
    /// </summary>
    private float m_oneFrameSpan = 0.066f;
    private float m_oneFrameAccTime = 0.00f;
    private int m_curAnimationIndex = 0;

    private UISprite m_armySprite;

    public float m_totalTime = 0.00f;       //从起点到目的地需要时间 秒
    public float m_accTime = 0.00f;         //已经前进了多少时间了 秒

    //画线
    private UITexture m_atkLine = null;

    //绘制部队上的旗子
    private UISprite m_qizi;
    private static Texture m_redTex = null;
    private static Texture m_blueTex = null;
    private static Texture m_greenTex = null;
    private static List<string> m_flagAnimationList = new List<string>();
    private float m_flagOneFrameSpan = 0.066f;
    private float m_flagOneFrameAccTime = 0.00f;
    private int m_flagCurAnimationIndex = 0;

    private bool m_hasInit = false;
    /// <summary>
    /// True only after the OnUpdate call in which the army disappeared, because each OnUpdate
    /// resets it first; the owner reads it through NeedRefresh.
    /// </summary>
    private bool m_needFresh = false;

    //部队飞行速度
    	public float m_debugSpeed;

     //玩家UID
    	public int m_debugUid;
    
    //formationid
    	public int m_debugFormationId;

    //军队icon所在的图集
    private UIAtlas m_highLevelArmyAtlas;
    private UIAtlas m_lowLevelArmyAtlas;

    //部队到达时，时间的倒计时
    private bool m_isArrive = false;
    private Transform m_timeTf;
    private UISprite m_timeProgressBar;
    private UILabel m_timeLabel;

    //默认是显示的
    private bool m_isShowArmy = true;

    /// <summary>
    /// Children named atkLine, army and qizi must exist. Depth 600 keeps the army above the line
    /// and the flag, which both use 599.
    /// </summary>
    void Init(GlobalWarCellWorld cellWorld)
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_cellWorld = cellWorld;

            m_atkLine = GUtil.FindGameObjectInChildren("atkLine", transform).GetComponent<UITexture>();

            m_armySprite = GUtil.FindGameObjectInChildren("army", transform).GetComponent<UISprite>();

            m_qizi = GUtil.FindGameObjectInChildren("qizi", transform).GetComponent<UISprite>();

            m_qizi.depth = 599;
            m_atkLine.depth = 599;
            m_armySprite.depth = 600;

            InitArmyAnimation();
        }

        //加载军队图片的图集
        GameObject highArmyAtlasGo = FrameUtil.GetAtlasMgr().LoadAtlas("Atlas/GlobalWar/GloWarArmy1Atlas");
        m_highLevelArmyAtlas = highArmyAtlasGo.GetComponent<UIAtlas>();

        GameObject lowArmyAtlasGo = FrameUtil.GetAtlasMgr().LoadAtlas("Atlas/GlobalWar/GloWarArmy2Atlas");
        m_lowLevelArmyAtlas = lowArmyAtlasGo.GetComponent<UIAtlas>();
    }

    public Msg.CountryWarSimpleFormation GetFormationMsg()
    {
        return m_formationMsg;
    }

    /// <summary>
    /// 隐藏军队及线条
    /// </summary>
    void SetObjDisappear()
    {
        m_armySprite.gameObject.SetActive(false);
        m_atkLine.gameObject.SetActive(false);
        m_qizi.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示军队及线条
    /// </summary>
    void SetObjAppear()
    {
        // The army sprite obeys m_isShowArmy, but the line and the flag are always shown.
        if (m_isShowArmy)
        {
            m_armySprite.gameObject.SetActive(true);
        }
        else
        {
            m_armySprite.gameObject.SetActive(false);
        }
        
        m_atkLine.gameObject.SetActive(true);
        m_qizi.gameObject.SetActive(true);
    }

    void SetDisapper()
    {
        SetObjDisappear();
        m_isAppear = false;
    }

    void SetAppear()
    {
        //清理上一次绘制时候的位置
        //如果军队的位置移动已经是最后一个点了，那么过后的状态是idle，此时需要让军队消失
        //如果上一次这只军队还没有消失，那么比如说再返回前被追上了，此时有一只新的军队过来了，这个时候需要让originpos为0，重新开始移动
        gameObject.transform.localPosition = Vector3.zero;

        SetObjAppear();

        m_isAppear = true;
    }

    void InitArmyAnimation()
    {
        if (m_hasInitAnimation == false)
        {
            m_hasInitAnimation = true;

            List<string> upList = new List<string>();
            upList.Add("shibingwo10001");
            upList.Add("shibingwo10002");
            upList.Add("shibingwo10003");
            upList.Add("shibingwo10004");
            upList.Add("shibingwo10005");
            upList.Add("shibingwo10006");
            upList.Add("shibingwo10007");

            List<string> rightBottomList = new List<string>();
            rightBottomList.Add("shibingwo20001");
            rightBottomList.Add("shibingwo20002");
            rightBottomList.Add("shibingwo20003");
            rightBottomList.Add("shibingwo20004");
            rightBottomList.Add("shibingwo20005");
            rightBottomList.Add("shibingwo20006");
            rightBottomList.Add("shibingwo20007");

            List<string> rightList = new List<string>();
            rightList.Add("shibingwo30001");
            rightList.Add("shibingwo30002");
            rightList.Add("shibingwo30003");
            rightList.Add("shibingwo30004");
            rightList.Add("shibingwo30005");
            rightList.Add("shibingwo30006");
            rightList.Add("shibingwo30007");

            List<string> rightTopList = new List<string>();
            rightTopList.Add("shibingwo40001");
            rightTopList.Add("shibingwo40002");
            rightTopList.Add("shibingwo40003");
            rightTopList.Add("shibingwo40004");
            rightTopList.Add("shibingwo40005");
            rightTopList.Add("shibingwo40006");
            rightTopList.Add("shibingwo40007");

            List<string> downList = new List<string>();
            downList.Add("shibingwo50001");
            downList.Add("shibingwo50002");
            downList.Add("shibingwo50003");
            downList.Add("shibingwo50004");
            downList.Add("shibingwo50005");
            downList.Add("shibingwo50006");
            downList.Add("shibingwo50007");

            List<string> leftTopList = new List<string>();
            leftTopList.Add("shibingwo60001");
            leftTopList.Add("shibingwo60002");
            leftTopList.Add("shibingwo60003");
            leftTopList.Add("shibingwo60004");
            leftTopList.Add("shibingwo60005");
            leftTopList.Add("shibingwo60006");
            leftTopList.Add("shibingwo60007");

            List<string> leftList = new List<string>();
            leftList.Add("shibingwo70001");
            leftList.Add("shibingwo70002");
            leftList.Add("shibingwo70003");
            leftList.Add("shibingwo70004");
            leftList.Add("shibingwo70005");
            leftList.Add("shibingwo70006");
            leftList.Add("shibingwo70007");

            List<string> leftBottomList = new List<string>();
            leftBottomList.Add("shibingwo80001");
            leftBottomList.Add("shibingwo80002");
            leftBottomList.Add("shibingwo80003");
            leftBottomList.Add("shibingwo80004");
            leftBottomList.Add("shibingwo80005");
            leftBottomList.Add("shibingwo80006");
            leftBottomList.Add("shibingwo80007");

            // Dictionary.Add throws on a duplicate key, so the two diagonal vectors, their
            // negatives and the four axis vectors must all be distinct.
            m_dirToAnimationDic.Add(GlobalWarCellWorld.m_vRightBottom, rightTopList);
            m_dirToAnimationDic.Add(-GlobalWarCellWorld.m_vRightBottom, leftBottomList);

            m_dirToAnimationDic.Add(GlobalWarCellWorld.m_vRightTop, rightBottomList);
            m_dirToAnimationDic.Add(-GlobalWarCellWorld.m_vRightTop, leftTopList);

            m_dirToAnimationDic.Add(Vector3.up, upList);
            m_dirToAnimationDic.Add(-Vector3.up, downList);

            m_dirToAnimationDic.Add(Vector3.right, rightList);
            m_dirToAnimationDic.Add(-Vector3.right, leftList);

            m_flagAnimationList.Add("mubiaoqizi0001");
            m_flagAnimationList.Add("mubiaoqizi0002");
            m_flagAnimationList.Add("mubiaoqizi0003");
            m_flagAnimationList.Add("mubiaoqizi0004");
            m_flagAnimationList.Add("mubiaoqizi0005");
            m_flagAnimationList.Add("mubiaoqizi0006");
            m_flagAnimationList.Add("mubiaoqizi0007");
            m_flagAnimationList.Add("mubiaoqizi0008");

            // These three textures are the line colors that SetLine chooses between.
            m_redTex = ResourcesWrapper.Load("texture/globalWarData/line") as Texture;
            m_blueTex = ResourcesWrapper.Load("texture/globalWarData/linebule") as Texture;
            m_greenTex = ResourcesWrapper.Load("texture/globalWarData/linegreen") as Texture;
        }
    }

    /// <summary>
    /// 设置横线及斜线位置
    /// </summary>
    /// <param name="begin2dPos"></param>
    /// <param name="end2dPos"></param>
    /// <param name="cur2dPos"> 斜线的位置分开，一半在前进路线弧线的横线上，一半在回撤路线弧线的斜线上</param>
    void SetLine(Vector3 begin2dPos, Vector3 end2dPos, Vector3 cur2dPos)
    {
        //目的地是自己的时候，
        m_atkLine.mainTexture = m_greenTex;

        if (m_formationMsg != null)
        {
            if (SingletonMgr.m_dataPool.m_leagueDataMgr.GetLeagueId() == 0)
            {
                //没有联盟的时候目的地不是自己都画红线
                if (m_formationMsg.Uid != SingletonMgr.GetDataPool().PlayerInfo.Uid)
                {
                    m_atkLine.mainTexture = m_redTex;
                }
            }
            else
            {
                //目的地不是自己的联盟都画红线
                if (m_formationMsg.LeagueId != SingletonMgr.m_dataPool.m_leagueDataMgr.GetLeagueId())
                {
                    m_atkLine.mainTexture = m_redTex;
                }
                else
                {
                    //联盟是本联盟，目的地就是自己的话就画蓝线
                    if (m_formationMsg.Uid != SingletonMgr.GetDataPool().PlayerInfo.Uid)
                    {
                        m_atkLine.mainTexture = m_blueTex;
                    }
                }
            }


        }


        // Resetting to the world's position before adding the midpoint keeps the offset from
        // accumulating over repeated SetData calls.
        m_atkLine.transform.position = m_cellWorld.transform.position;

        // The span comes from the stored m_begin2dPos and m_end2dPos fields, which SetData assigns
        // just before calling SetLine, rather than from the parameters.
        Vector3 originDir = m_end2dPos - m_begin2dPos;
        Vector3 beginOffsetDir = cur2dPos - begin2dPos;
        Vector3 endOffsetDir = end2dPos - cur2dPos;

        m_qizi.transform.position = m_cellWorld.transform.position;
        // The flag hovers 50 units above the end cell, the same lift that UpdatePos gives the
        // army.
        m_qizi.transform.localPosition = end2dPos + new Vector3(0, 50, 0);

        Vector3 newDir = originDir;
        newDir.Normalize();

        Vector3 mid = (m_begin2dPos + m_end2dPos) / 2.00f;
        m_atkLine.transform.localPosition += mid;
        // The texture is as wide as the line is long. Centered at the midpoint and turned along
        // originDir, it spans begin to end.
        m_atkLine.width = (int)(originDir.magnitude);

        //重网
        Rect uvRect = new Rect();
        uvRect.x = 0.00f;
        uvRect.y = 0.00f;
        uvRect.height = 1.00f;
        // The texture repeats once per 32 units, truncated to a whole number: a 200-unit line
        // gives 6 repeats (200/32 = 6.25).
        uvRect.width = (int)(originDir.magnitude / 32.00f);
        m_atkLine.uvRect = uvRect;

        // Pointing the local x-axis along the march direction lays the width along the path.
        m_atkLine.transform.right = originDir;
    }

    public void SetData(GlobalWarCellWorld cellWorld, Msg.CountryWarSimpleFormation formationMsg,bool isShowArmy)
    {
        Init(cellWorld);
        m_formationMsg = formationMsg;

        m_isShowArmy = isShowArmy;

        // The player's own army uses the high atlas when the player's league data holds a nonzero
        // DisTitleWorldCityId. Other players are checked through their simple player info, and
        // missing info falls back to the low atlas.
        if (formationMsg.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid)
        {
            if (SingletonMgr.GetDataPool().m_leagueDataMgr.GetDisTitleWorldCityId() != 0)
            {
                m_armySprite.atlas = m_highLevelArmyAtlas;
            }
            else
            {
                m_armySprite.atlas = m_lowLevelArmyAtlas;
            }
        }
        else
        {
            bool isDislocate = false;

            if (cellWorld.m_globalWarModule.GetGlobalWarDataMgr().GetSimplePlayerInfo(formationMsg.Uid)!=null
                && cellWorld.m_globalWarModule.GetGlobalWarDataMgr().GetSimplePlayerInfo(formationMsg.Uid).SimplePlayer.DisTitleWorldCityId != 0)
            {
                m_armySprite.atlas = m_highLevelArmyAtlas;
                isDislocate = true;
            }

            if(isDislocate==false)
            {
                m_armySprite.atlas = m_lowLevelArmyAtlas;
            }
        }

        // Seeded from the current state, so OnUpdate fires OnArriveForRender only for arrivals
        // that happen after this call.
        m_isArrive = GlobalWarFormationWrapper.IsArriving(m_formationMsg);

        // A hidden army skips the path setup, so m_begin2dPos, m_end2dPos, m_totalTime and
        // m_accTime keep their values from the previous SetData.
        if ((GlobalWarFormationWrapper.IsReturnState(m_formationMsg) && GlobalWarFormationWrapper.IsArriving(m_formationMsg))
           || GlobalWarFormationWrapper.IsIdleState(m_formationMsg))
        {
            SetDisapper();
        }
        else
        {

            SetAppear();

            Vector2ixy begin = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationMsg.BeginPointId);
            m_begin2dPos = m_cellWorld.ConvertLogicPosTo2dPos(begin);

            Vector2ixy end = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationMsg.EndPointId);
            m_end2dPos = m_cellWorld.ConvertLogicPosTo2dPos(end);

            Vector2ixy cur = GlobalWarCellWorld.ConvertServerIdToLogicPos(m_formationMsg.CurPointId);
            Vector3 cur2dPos = m_cellWorld.ConvertLogicPosTo2dPos(cur);
            SetLine(m_begin2dPos, m_end2dPos, cur2dPos);

            // Distance is measured in logic cells. For example, an offset of (3,4) is 5 cells; at
            // 30 per minute (0.5 per second), m_totalTime is 10 seconds.
            Vector2ixy offset = end - begin;

            Vector3 unitDir = new Vector3(offset.m_x, offset.m_y, 0);
            float speed = GlobalWarFormationWrapper.GetFormationSpeedByMinute(m_formationMsg) / 60.00f;
            m_totalTime = unitDir.magnitude / speed;

            // Elapsed time is divided by 1000 in integer arithmetic before it becomes a float, so
            // a 12750 difference gives 12 whole seconds.
            m_accTime = (SingletonMgr.GetHeartBeatMgr().GetServerTime() - m_formationMsg.BeginTime) / 1000L;

            // Each key is scored by its dot product with the unnormalized march vector, and the
            // strictly highest score wins, so on a tie the earlier key in enumeration order stays.
            Vector3 dir = m_end2dPos - m_begin2dPos;
            float dotMax = float.MinValue;
            foreach (var item in m_dirToAnimationDic)
            {
                float dot = Vector3.Dot(item.Key, dir);
                if (dot > dotMax)
                {
                    dotMax = dot;
                    m_armyAnimationList = item.Value;
                }
            }

            // Calling OnUpdate(0) places the sprite and frame at once without advancing time.
            OnUpdate(0.00f);
        }
    }

    /// <summary>
    /// Position and animation update even while the army is hidden. The arrival check runs before
    /// the disappearance check, so both can happen in the same call.
    /// </summary>
    public void OnUpdate(float delta)
    {
        m_needFresh = false;
        UpdatePos(delta);
        UpdateAnimation(delta);

        // Fires only on the change from not arriving to arriving. Only SetData sets m_isArrive
        // back to false.
        if (m_isArrive == false && GlobalWarFormationWrapper.IsArriving(m_formationMsg))
        {
            m_isArrive = true;
            OnArriveForRender();
        }

        if (m_isAppear == true)
        {
            //返回过程中抵达了城池，需要消失了
            if ((GlobalWarFormationWrapper.IsReturnState(m_formationMsg) && GlobalWarFormationWrapper.IsArriving(m_formationMsg))
                || (GlobalWarFormationWrapper.IsDefendState(m_formationMsg) && GlobalWarFormationWrapper.IsArriving(m_formationMsg))
                || (GlobalWarFormationWrapper.IsScheduleState(m_formationMsg) && GlobalWarFormationWrapper.IsArriving(m_formationMsg))
                || GlobalWarFormationWrapper.IsIdleState(m_formationMsg))
            {
                SetDisapper();

                //将玩家在世界地图上点击军队弹出的界面去掉
                GameObject obj = GUtil.FindGameObjectInChildren("SelfMoveTeamRightPanel(Clone)",m_cellWorld.GetModule().GetUIMgr().transform);
                if(obj!=null)
                {
                    GlobalWarSelfMoveTeamRightPanel panel = obj.GetComponent<GlobalWarSelfMoveTeamRightPanel>();
                    panel.CheckClose();
                }

                m_needFresh = true;
            }
        }

        DebugShow();
    }

    void OnArriveForRender()
    {
        // Only marching formations of the RewardBoxSweep type act here. The first GlobalWarBox
        // under the same parent whose point id matches EndPointId gets its tween.
        if (GlobalWarFormationWrapper.IsMarchState(m_formationMsg) && m_formationMsg.AtkType == Msg.CountryWarAtkTypeEnum.RewardBoxSweep)
        {
            GlobalWarBox[] boxArray = base.gameObject.transform.parent.GetComponentsInChildren<GlobalWarBox>();
            for (int i = 0; i < boxArray.Length; ++i)
            {
                if (boxArray[i].GetPointID() == m_formationMsg.EndPointId)
                {
                    boxArray[i].SetTween();
                    break;
                }
            }
        }
    }

    void DebugShow()
    {
        // Runs only in the Windows editor and copies formation fields into the public inspector
        // fields. The state checks run in order and the first match wins.
        if (Application.platform == RuntimePlatform.WindowsEditor)
        {
            m_debugSpeed = m_formationMsg.Speed;
            m_debugUid = m_formationMsg.Uid;
            m_debugFormationId = m_formationMsg.FormationId;

            if (GlobalWarFormationWrapper.IsIdleState(m_formationMsg))
            {
                m_debugState = MultiLanguageUtil.ConvertLanguage("闲置");
            }
            else if (GlobalWarFormationWrapper.IsMarchState(m_formationMsg))
            {
                m_debugState = MultiLanguageUtil.ConvertLanguage("出征");
            }
            else if (GlobalWarFormationWrapper.IsReturnState(m_formationMsg))
            {
                m_debugState = MultiLanguageUtil.ConvertLanguage("返回");
            }
            else if (GlobalWarFormationWrapper.IsDefendState(m_formationMsg))
            {
                m_debugState = MultiLanguageUtil.ConvertLanguage("驻守");
            }
            else if (GlobalWarFormationWrapper.IsScheduleState(m_formationMsg))
            {
                m_debugState = MultiLanguageUtil.ConvertLanguage("调度");
            }
            else
            {
                m_debugState = MultiLanguageUtil.ConvertLanguage("不明");
            }
        }
    }

    public bool NeedRefresh()
    {
        return m_needFresh;
    }

    void UpdateAnimation(float delta)
    {
        m_oneFrameAccTime += delta;
        // At most one frame advances per call, and the leftover time carries over. For example, a
        // delta of 0.1 advances one frame and leaves 0.034.
        if (m_oneFrameAccTime >= m_oneFrameSpan)
        {
            m_oneFrameAccTime -= m_oneFrameSpan;
            ++m_curAnimationIndex;

            //如果超出了移动动画列表的长度，那么重置动画
            if (m_curAnimationIndex >= m_armyAnimationList.Count)
            {
                m_curAnimationIndex = 0;
            }
        }

        // Until SetData picks a direction list, the list is empty and the sprite name is left
        // alone.
        if (m_curAnimationIndex >= 0 && m_curAnimationIndex < m_armyAnimationList.Count)
        {
            m_armySprite.spriteName = m_armyAnimationList[m_curAnimationIndex];
        }

        //旗子动画

        m_flagOneFrameAccTime += delta;
        if (m_flagOneFrameAccTime >= m_flagOneFrameSpan)
        {
            m_flagOneFrameAccTime -= m_flagOneFrameSpan;
            ++m_flagCurAnimationIndex;

            if (m_flagCurAnimationIndex >= m_flagAnimationList.Count)
            {
                m_flagCurAnimationIndex = 0;
            }
        }

        if (m_flagCurAnimationIndex >= 0 && m_flagCurAnimationIndex < m_flagAnimationList.Count)
        {
            m_qizi.spriteName = m_flagAnimationList[m_flagCurAnimationIndex];
        }
    }

    void UpdatePos(float delta)
    {
        m_accTime += delta;

        float percent = 1.00f;

        //拿到移动总过程占到这次移动总时间的百分比
        if (m_totalTime != 0.00f)
        {
            // The ratio is not clamped here, but Unity's Vector3.Lerp clamps it, so an army past
            // its total time stays at the end cell. A total time of zero puts the army straight at
            // the end.
            percent = (float)(m_accTime / m_totalTime);
        }

        //得到人当前的位置
        Vector3 cur2dPos = Vector3.Lerp(m_begin2dPos, m_end2dPos, percent);

        //更新位置
        gameObject.transform.localPosition = Vector3.zero;
        m_armySprite.transform.position = m_cellWorld.transform.position;
        m_armySprite.transform.localPosition = cur2dPos + new Vector3(0, 50, 0);
    }

    public void OnClickArmy()
    {
        // Clicks on an arrived sweep formation are ignored.
        if (m_isArrive == true && m_formationMsg.AtkType == Msg.CountryWarAtkTypeEnum.RewardBoxSweep)
        {
            //正在扫描状态的队伍，是不可点击的
            return;
        }

        // Only the player's own formations open a panel, and each click instantiates a new one
        // under the UI manager. Clicks on other players' armies do nothing.
        if (m_formationMsg.Uid == SingletonMgr.GetDataPool().PlayerInfo.Uid)
        {
            //拿到四态的数据
            GlobalWarFormationWrapper formationInfo = m_cellWorld.GetModule().GetGlobalWarDataMgr().GetFormationDataMgr().GetSelfFormation(m_formationMsg.FormationId);

            if (formationInfo != null)
            {
                GlobalWarUiMgr uiMgr = m_cellWorld.GetModule().GetUIMgr();
                GameObject teamRightPanelPrefab = GUtil.InstancePrefab("UI/GlobalWar/MainUI/SelfMoveTeamRightPanel");
                teamRightPanelPrefab.transform.parent = uiMgr.transform;
                teamRightPanelPrefab.transform.localScale = Vector3.one;

                GlobalWarSelfMoveTeamRightPanel moveTeamRightPanel = teamRightPanelPrefab.AddComponent<GlobalWarSelfMoveTeamRightPanel>();
                moveTeamRightPanel.Init(formationInfo, uiMgr);
            }
        }

    }

    public int GetUid()
    {
        return m_formationMsg.Uid;
    }

    public int GetFormationId()
    {
        return m_formationMsg.FormationId;
    }

    public Vector3 Get2dPos()
    {
        // The result includes the 50-unit lift added in UpdatePos.
        return m_armySprite.transform.localPosition;
    }
}
