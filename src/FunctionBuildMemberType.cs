/// <summary>
/// The leader MemberId (arms) an assist building is limited to; the value is the number in the
/// name.
/// </summary>
public enum FunctionBuildMemberType
{
    Member4 = 4,
    Member5 = 5,
}
