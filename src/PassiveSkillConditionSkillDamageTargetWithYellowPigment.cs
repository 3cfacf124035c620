// The owner's skill is about to damage a unit that carries yellow pigment.
public class PassiveSkillConditionSkillDamageTargetWithYellowPigment : PassiveSkillConditionSkillDamageTargetWithRedPigment
{
    protected override PassiveSkillEffectType GetPigment()
    {
        return PassiveSkillEffectType.PigmentYellow;
    }
}
