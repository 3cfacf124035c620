using UnityEngine;

/// <summary>
/// The info window that FortificationUI opens for building a fort or a branch city on a cell. Only
/// Init is called in this fragment: it keeps what is to be built, and where.
/// </summary>
public class FortificationInformation : MonoBehaviour
{
    private FortificationType m_type;
    private GlobalWarUiMgr m_uiMgr;
    private GlobalWarCell m_cell;

    public void Init(FortificationType type, GlobalWarUiMgr uiMgr, GlobalWarCell cell)
    {
        m_type = type;
        m_uiMgr = uiMgr;
        m_cell = cell;
    }
}
