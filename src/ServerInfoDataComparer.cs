using System.Collections.Generic;

/// <summary>
/// Orders servers by their list place (m_index), the first at the top.
/// </summary>
public class ServerInfoDataComparer : IComparer<ServerInfoData>
{
    public int Compare(ServerInfoData x, ServerInfoData y)
    {
        return x.m_index.CompareTo(y.m_index);
    }
}
