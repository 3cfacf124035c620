// The owner's skill is about to damage a unit that carries blue pigment.
public class PassiveSkillConditionSkillDamageTargetWithBluePigment : PassiveSkillConditionSkillDamageTargetWithRedPigment
{
    protected override PassiveSkillEffectType GetPigment()
    {
        return PassiveSkillEffectType.PigmentBlue;
    }
}
