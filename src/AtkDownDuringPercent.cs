/// <summary>
/// Behaves exactly like AtkUpDuringPercent, which it extends without overriding anything.
/// </summary>
public class AtkDownDuringPercent : AtkUpDuringPercent
{
	public AtkDownDuringPercent()
	{
	}
}
