/*
 * Holds battle record entries. Each RecordCommandBase carries a time, an int type, and one field
 * for each command kind: add unit, hp change, cast skill and passive skill.
 */
using System;
using System.Collections.Generic;

public enum RecordCommandType
{
    None = 0,
    AddUnit = 1,
    HpChange = 2,
    CastSkill = 3,
    PassiveSkill = 4,
}

public struct RecordAddUnit
{
    public bool IsBuilding;
    public int BuildOrLeaderType;
    public int UnitId;
    public float UnitHp;
    public int SideId;
};

public struct RecordCommandBase
{
    /// <summary>
    /// Stored as an int, not the enum, so it needs a cast; 0 matches None.
    /// </summary>
    public int Type;
    public float Time;
    public RecordAddUnit addUnitMsg;
    public RecordHpChange hpChangeMsg;
    public RecordCastSkill castSkillMsg;
    public RecordPassiveSkill passiveSkillMsg;
};

public struct RecordHpChange
{
    public int SrcUnit;
    public int DesUnit;
    public float DesHp;
    public int HpChangeReason;
};

public struct RecordCastSkill
{
    public int SrcUnit;
    /// <summary>
    /// A List is a reference type, so copying this struct shares the same target list.
    /// </summary>
    public List<int> TargetList;
    public int SkillId;
};

public struct RecordPassiveSkill
{
    public int SrcUnit;
    public int TalentId;
    public bool Active;
    public int DesUnit;
};
