/// <summary>
/// The hp change of PassiveSkillEffectRecoveryHpDuringAlways, made only while the target is out of
/// the fight (not attacking).
/// </summary>
public class PassiveSkillEffectRecoveryHpDuringNoInBattle : PassiveSkillEffectRecoveryHpDuringAlways
{
    protected override float GetHpChange(UnitBase des)
    {
        if (des.GetCurState() == UnitStateType.Attack)
        {
            return 0;
        }
        return base.GetHpChange(des);
    }
}
