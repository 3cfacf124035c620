// When the battle starts.
public class PassiveSkillConditionBattleStart : PassiveSkillConditionAllBattleDuring
{
}
