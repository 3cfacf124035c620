using System.Collections.Generic;
using Tuner.Data;

/// <summary>
/// Best soul first: higher quality, then higher level, then more experience; ties keep id order.
/// Lists that feed materials reverse it to take the weakest souls first.
/// </summary>
public class CompareGodSoul : IComparer<Msg.SoulCalibur>
{
    public int Compare(Msg.SoulCalibur a, Msg.SoulCalibur b)
    {
        TDStruct.GodSoul dataA = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(a.Type);
        TDStruct.GodSoul dataB = TDRoot.getTable("GodSoul").GetStruct<TDStruct.GodSoul>(b.Type);
        int qualityA = dataA == null ? 0 : dataA.quality;
        int qualityB = dataB == null ? 0 : dataB.quality;
        if (qualityA != qualityB)
        {
            return qualityB.CompareTo(qualityA);
        }
        if (a.Level != b.Level)
        {
            return b.Level.CompareTo(a.Level);
        }
        if (a.Exp != b.Exp)
        {
            return b.Exp.CompareTo(a.Exp);
        }
        return a.Id.CompareTo(b.Id);
    }
}
