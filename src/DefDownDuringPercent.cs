/// <summary>
/// Behaves exactly like DefUpDuringPercent, which it extends without overriding anything.
/// </summary>
public class DefDownDuringPercent : DefUpDuringPercent
{
	public DefDownDuringPercent()
	{
	}
}
