/// <summary>
/// Retinue data. DataPool creates it; no member is called yet.
/// </summary>
public class RetinueDataManager
{
}
