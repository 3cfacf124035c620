using System.Collections.Generic;

/// <summary>
/// What a skill gives the buffers it adds: the skill, the buff's values and the delay of its hit.
/// </summary>
public class BufferParam
{
    public int m_skillId;
    public string m_skillName;
    public int m_bufferType;
    public BuffResultType m_resultType;
    public float m_param1;
    public float m_param2;
    public float m_param3;
    /// <summary>
    /// The buff instance's whole value string, for buffers that read more than three values.
    /// </summary>
    public string m_paramNew = string.Empty;
    public float m_delayHitWord;
    public bool isCanSpellUpTime;
    public List<int> m_desTeamList;
}
