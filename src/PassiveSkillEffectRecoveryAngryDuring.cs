/// <summary>
/// Adds rage to the activated unit's side once on activation and then about once a second during
/// updates, each time showing a floating anger number through event 20259. SetActive stores
/// desUnit, which OnUpdate reads, so activation must come before updates.
/// </summary>
public class PassiveSkillEffectRecoveryAngryDuring : PassiveSkillEffectBase
{
    private UnitBase desUnit;

    private float m_curTime = 1f;

    protected override void SetActive(int unitId)
    {
        base.SetActive(unitId);
        this.desUnit = this.m_battleModule.GetUnitMgr().GetUnitInAndOutBattle(unitId);
        float num = this.m_effectParam.m_value1;
        // Only gains are reduced by the side's add-rage reduce percent; a zero or negative
        // m_value1 passes through in full. Example: 10 with a 0.3 reduction adds 7.
        if (num > 0f)
        {
            float addAngryReducePercent = this.m_battleModule.GetAngryBarLogic().GetAddAngryReducePercent(this.desUnit.SideId);
            num *= 1f - addAngryReducePercent;
        }
        this.m_battleModule.GetAngryBarLogic().AddAngry(this.desUnit.SideId, num, this.desUnit.UnitId, this.m_effectParam.m_talentSkillName);
        // Resetting the timer makes the first periodic tick come a second after activation.
        this.m_curTime = 1f;
        FlyNumEventData flyNumEventData = new FlyNumEventData();
        flyNumEventData.m_SrcUnitID = unitId;
        flyNumEventData.m_FloatNum = num;
        flyNumEventData.m_Type = FlyNumEnum.AngerWord;
        SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumEventData);
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);
        // The tick that fires does not subtract that frame's delta, so the time of the firing
        // frame is not counted and ticks land slightly over a second apart.
        if (this.m_curTime <= 0f)
        {
            this.m_curTime = 1f;
            float num = this.m_effectParam.m_value1;
            if (num > 0f)
            {
                float addAngryReducePercent = this.m_battleModule.GetAngryBarLogic().GetAddAngryReducePercent(this.desUnit.SideId);
                num *= 1f - addAngryReducePercent;
            }
            this.m_battleModule.GetAngryBarLogic().AddAngry(this.desUnit.SideId, num, this.desUnit.UnitId, this.m_effectParam.m_talentSkillName);
            this.m_curTime = 1f;
            FlyNumEventData flyNumEventData = new FlyNumEventData();
            // This is the same unit that SetActive reported by unitId.
            flyNumEventData.m_SrcUnitID = this.desUnit.UnitId;
            flyNumEventData.m_FloatNum = num;
            flyNumEventData.m_Type = FlyNumEnum.AngerWord;
            SingletonMgr.GetEventMgr().DispatchEvent(20259, flyNumEventData);
        }
        else
        {
            this.m_curTime -= delta;
        }
    }
}
