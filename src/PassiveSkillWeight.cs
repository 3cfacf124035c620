//存储天赋权重的范围（最小值，最大值）
internal struct PassiveSkillWeight
{
    /// <summary>
    /// Pairs one passive skill id with its weight; visible within the assembly only.
    /// </summary>
    public int m_passiveSkill;
    public int m_weight;

    public int m_min;
    public int m_max;
}
