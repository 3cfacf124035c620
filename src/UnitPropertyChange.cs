/// <summary>
/// One change to a unit's stat from a buff or a passive skill: who gave it, of what kind, how much,
/// and the skill's name for the debug log. UnitBattleCalculateInfo gives it the id its remover
/// takes.
/// </summary>
public class UnitPropertyChange
{
    public int m_id;
    public int m_srcUnitId;
    public BufferType m_bufferType;
    public PassiveSkillEffectType m_effectType;
    public float m_value;
    public string m_name;

    public UnitPropertyChange(int srcUnitId, BufferType bufferType, float value, string name)
    {
        m_srcUnitId = srcUnitId;
        m_bufferType = bufferType;
        m_value = value;
        m_name = name;
    }

    public UnitPropertyChange(int srcUnitId, PassiveSkillEffectType effectType, float value, string name)
    {
        m_srcUnitId = srcUnitId;
        m_effectType = effectType;
        m_value = value;
        m_name = name;
    }
}
