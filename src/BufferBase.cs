using UnityEngine;
using Tuner.Data;

/// <summary>
/// One buff on one unit. Its hit comes m_delayHitWord real seconds after it is added (the skill
/// effect's flight), and it ends when its battle time reaches its duration; Uninit undoes it.
/// </summary>
public class BufferBase
{
    public int m_bufferId;
    protected BufferType m_bufferType;
    protected int m_srcTeamId;
    protected int m_desTeamId;
    protected BufferParam m_bufferParam;
    protected ModuleAstarBattle m_battleModule;
    protected BufferMgr m_buffMgr;
    protected float m_duringTime;
    /// <summary>
    /// Battle time since the buff was added; the buff ends when it reaches m_duringTime.
    /// </summary>
    protected float m_accTime;
    /// <summary>
    /// Real time since the buff was added (or its hit was armed again), for the delayed hit.
    /// </summary>
    protected float m_accRealTime;
    protected bool m_hasDelayHit;
    protected Vector3 m_centerPos;
    protected bool m_canClear;

    public int DesTeamId
    {
        get { return m_desTeamId; }
    }

    public int SrcTeamId
    {
        get { return m_srcTeamId; }
    }

    public int SkillId
    {
        get { return m_bufferParam.m_skillId; }
    }

    public void SetBase(int bufferId, BufferType type, float duringTime, Vector3 centerPos, bool canClear)
    {
        m_bufferId = bufferId;
        m_bufferType = type;
        m_duringTime = duringTime;
        m_centerPos = centerPos;
        m_canClear = canClear;
    }

    public virtual void Init(int srcTeamId, int desTeamId, BufferParam bufferParam)
    {
        m_srcTeamId = srcTeamId;
        m_desTeamId = desTeamId;
        m_bufferParam = bufferParam;
        m_battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        m_buffMgr = m_battleModule.GetBufferMgr();
        m_accTime = 0;
        m_accRealTime = 0;
        m_hasDelayHit = false;
        SetIcon();
        BattleLogMgr.Log("buff add " + m_bufferType + " " + srcTeamId + " -> " + desTeamId + " " + m_duringTime + "s");
    }

    public BufferType GetBufferType()
    {
        return m_bufferType;
    }

    public BufferParam GetBuffParam()
    {
        return m_bufferParam;
    }

    public virtual void Update(float delta)
    {
        m_accTime += delta;
    }

    public virtual void RealTimeUpdate(float delta)
    {
        m_accRealTime += delta;
        if (!m_hasDelayHit && m_accRealTime >= m_bufferParam.m_delayHitWord)
        {
            m_hasDelayHit = true;
            DelayHit();
        }
    }

    public virtual void DelayHit()
    {
    }

    public bool IsEnd()
    {
        return m_accTime >= m_duringTime;
    }

    /// <summary>
    /// Called as the buff expires, before it leaves the list; no buff row names a follow-up buff, so
    /// nothing is cast here.
    /// </summary>
    public void checkCastBuff()
    {
    }

    public virtual void Uninit()
    {
        RemoveIcon();
        BattleLogMgr.Log("buff end " + m_bufferType + " on " + m_desTeamId);
    }

    public bool IsGoodBuff()
    {
        return BufferMgr.IsGoodBuff((int)m_bufferType);
    }

    public bool IsBadBuff()
    {
        return BufferMgr.IsBadBuff((int)m_bufferType);
    }

    public virtual void SetIcon()
    {
    }

    public virtual void RemoveIcon()
    {
    }
}
