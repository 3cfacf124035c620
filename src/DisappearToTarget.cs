/*
 * Makes a unit vanish once it has walked across the map's end line. SetActive records the unit's
 * start position on the ground plane and reads the line's two endpoints from the battle's intro
 * parameters. OnUpdate then runs CheckOut about once a second. CheckOut tests whether the segment
 * from the start position to the current position crosses that line. On the first crossing the
 * unit is set to PushIdle, an effect plays and an event is sent. A 3-second timer then sets the
 * Disappear state and drops HP to 0.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 走到指定的点隐身
/// </summary>
public class DisappearToTarget : PassiveSkillEffectBase
{
    /// <summary>
    /// Endpoints of the end line on the x/z ground plane, read from the first four entries of
    /// m_endLine.
    /// </summary>
    private Vector2 m_mapLineFrom;
    private Vector2 m_mapLineTo;

    /// <summary>
    /// Start of the tested segment, fixed at activation, so the check asks whether the unit's whole
    /// path from its start crosses the line.
    /// </summary>
    private Vector2 m_birthPos;
    private Vector2 m_curPos;
    private float m_lastTime;
    /// <summary>
    /// True only when m_endLine had at least four entries; otherwise CheckOut never tests anything.
    /// </summary>
    private bool m_isInit;
    /// <summary>
    /// Once set, OnUpdate stops calling CheckOut, so the disappear sequence and its timer start
    /// only once.
    /// </summary>
    private bool m_isDisappear;

    public DisappearToTarget()
    {
    }

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        // Uses x and z of the world position, because the line is defined on the ground plane.
        Vector3 pos = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId).transform.position;
        m_birthPos = new Vector2(pos.x, pos.z);

        List<int> lineList = m_battleModule.GetIntoParam().m_endLine;
        if (lineList != null && lineList.Count >= 4)
        {
            m_mapLineFrom = new Vector2(lineList[0], lineList[1]);
            m_mapLineTo = new Vector2(lineList[2], lineList[3]);
            m_isInit = true;
        }
    }

    protected override void SetDeactive(int unitId)
    {
        base.SetDeactive(unitId);
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        m_lastTime += delta;
        // Strict greater-than, so with 0.4-second frames the check fires on the third frame (1.2
        // s) and the timer restarts at zero, dropping the 0.2 s excess.
        if(m_lastTime > 1.0f && m_isDisappear == false)
        {
            m_lastTime = 0.0f;
            CheckOut();
        }
    }

    private void CheckOut()
    {
        if (m_isInit)
        {
            Vector3 pos = m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).transform.position;
            m_curPos = new Vector2(pos.x, pos.z);
            // Only a result of 1 counts; parallel, degenerate (0) and non-crossing (-1) cases all
            // leave the unit alone.
            if (GetIntersection(m_birthPos, m_curPos, m_mapLineFrom, m_mapLineTo) == 1)
            {
                m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).getTeamStateMachine().ChangeState(UnitStateType.PushIdle, null);
                m_battleModule.GetEffectMgr().Play3dEffect(pos, EffectConfig.m_summonEffect, 5.0f, false);
                m_isDisappear = true;
                //发消息
                SingletonMgr.GetEventMgr().DispatchEvent(20260, null);
                // The 3-second delay keeps the unit in PushIdle while the effect plays, before
                // OnTimer removes it.
                SingletonMgr.GetTimerHelper().AddTimer(3.0f, null, m_battleModule.GetCallbackCheckObj(), new TimerHelper.timerCallback(OnTimer));
            }
        }
    }

    private void OnTimer(object param)
    {
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).getTeamStateMachine().ChangeState(UnitStateType.Disappear, true);
        // HP is set to 0 with the OutLine reason, so the loss is recorded as leaving the map
        // rather than as combat damage.
        m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(m_srcUnitIndex).GetUnitBattleCalculateInfo().SetHp(m_srcUnitIndex, 0, new HpChangeReson(EHpChangeReason.OutLine), string.Empty);
    }

    /// <summary>
    /// Returns 0 when either segment is a point or the two are parallel or collinear, 1 when they
    /// cross (touching an endpoint counts), and -1 when the lines meet outside at least one
    /// segment.
    /// </summary>
    public int GetIntersection(Vector2 a, Vector2 b, Vector2 c, Vector2 d)
    {
        //判断不规范的情况  
        //1.ab,cd完全重合  
        //2.点a,b重合同时cd平行ab且两线不在一直线上  
        //3.点c,d重合同时ab平行cd且两线不在一直线上  
        //平行，符合1同时符合2或3  

        Vector3 intersection = new Vector3(0, 0);

        //相交点  

        if (Mathf.Abs(b.y - a.y) + Mathf.Abs(b.x - a.x) + Mathf.Abs(d.y - c.y) + Mathf.Abs(d.x - c.x) == 0)
        {
            return 0;//不相交  

        }

        //线段ab退化成点  

        if (Mathf.Abs(b.y - a.y) + Mathf.Abs(b.x - a.x) == 0)
        {
            return 0;
        }

        //线段cd退化成点  

        if (Mathf.Abs(d.y - c.y) + Mathf.Abs(d.x - c.x) == 0)
        {
            return 0;
        }

        // This is the 2D cross product of the two directions; zero means parallel, and overlapping
        // collinear segments also return 0 here.
        if ((b.y - a.y) * (c.x - d.x) - (b.x - a.x) * (c.y - d.y) == 0)
        {
            //ab,cd平行  
            return 0;//不相交  
        }

        //线段ab,cd都不是点且不平行  

        intersection.x = ((b.x - a.x) * (c.x - d.x) * (c.y - a.y) - c.x * (b.x - a.x) * (c.y - d.y) + a.x * (b.y - a.y) * (c.x - d.x)) / ((b.y - a.y) * (c.x - d.x) - (b.x - a.x) * (c.y - d.y));
        // The denominator is the negative of the one used for x, with the numerator signed to
        // match. For a=(0,0), b=(2,2), c=(0,2), d=(2,0) the x denominator is -8 and the y
        // denominator is 8, giving the crossing point (1,1), which lies on both segments, so the
        // method returns 1.
        intersection.y = ((b.y - a.y) * (c.y - d.y) * (c.x - a.x) - c.y * (b.y - a.y) * (c.x - d.x) + a.y * (b.x - a.x) * (c.y - d.y)) / ((b.x - a.x) * (c.y - d.y) - (b.y - a.y) * (c.x - d.x));

        //判断交点是否在两线段上  
        if ((intersection.x - a.x) * (intersection.x - b.x) <= 0 && (intersection.x - c.x) * (intersection.x - d.x) <= 0
            && (intersection.y - a.y) * (intersection.y - b.y) <= 0 && (intersection.y - c.y) * (intersection.y - d.y) <= 0)
        {
            //判线段相交  

            return 1;
        }
        else
        {
            //判线段不相交  

            return -1;
        }
    }
}
