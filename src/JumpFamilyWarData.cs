/// <summary>
/// What the family-war screen opens with; JumpTo hands it on to FamilyWarUIManager.Init.
/// </summary>
public class JumpFamilyWarData
{
}
