/// <summary>
/// One operating activity as OperationgActivityManager.GetOperatingDataCallback hands it on.
/// </summary>
public class OperatingActivityData
{
}
