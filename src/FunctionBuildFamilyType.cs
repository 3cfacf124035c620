/// <summary>
/// The leader Family an assist building is limited to; the value is the number in the name.
/// </summary>
public enum FunctionBuildFamilyType
{
    Family9 = 9,
}
