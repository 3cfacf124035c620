/// <summary>
/// Behaves exactly like AtkUpDuringNum, which it extends without overriding anything.
/// </summary>
public class AtkDownDuringNum : AtkUpDuringNum
{
	public AtkDownDuringNum()
	{
	}

}
