/// <summary>
/// Opens the parade ground on a training kind and a troop class.
/// </summary>
public class JumpParadGroundData
{
    public EParadeType ParadeType { get; set; }

    public EUnitsType UnitysType { get; set; }
}
