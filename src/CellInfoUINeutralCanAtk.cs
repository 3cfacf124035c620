using UnityEngine;

/// <summary>
/// The info panel of an unowned cell that can be attacked: its attack button asks the global war
/// screen to open the attack screen, which refuses a cell out of reach.
/// </summary>
public class CellInfoUINeutralCanAtk : MonoBehaviour
{
    private GlobalWarCell m_cellInfo;
    private GlobalWarUiMgr m_uiMgr;

    public void Init(GlobalWarCell cellInfo, GlobalWarUiMgr uiMgr)
    {
        m_cellInfo = cellInfo;
        m_uiMgr = uiMgr;
        GUtil.FindGameObjectInChildren("atkBtn", transform).GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickAttack));
    }

    private void OnClickAttack()
    {
        m_uiMgr.ShowAttackUI(m_cellInfo);
        Destroy(gameObject);
    }
}
