/// <summary>
/// Shows the home base's chosen model as PassiveSkillChangeMesh does.
/// </summary>
public class PassiveSkillEffectChooseBigHomeMesh : PassiveSkillChangeMesh
{
}
