using UnityEngine;

/// <summary>
/// The info window that FortificationUI opens for building a fort or a branch city on a cell. Its
/// ok button opens the name dialog with the city to be built, and where.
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
        GUtil.FindGameObjectInChildren("okBtn", transform).GetComponent<UIButton>().onClick.Add(new EventDelegate(OnClickOk));
    }

    private void OnClickOk()
    {
        Msg.CreateCity city = new Msg.CreateCity();
        city.CityName = string.Empty;
        city.CityType = m_type == FortificationType.ENUM_Fortress ? Msg.CountryWarCityTypeEnum.fort : Msg.CountryWarCityTypeEnum.branchCity;
        city.PointId = m_cell.GetCellId();
        GameObject go = UITools.InstantiateGameObject("ui/GlobalWar/Fortification/FortificationName", m_uiMgr.transform);
        go.AddComponent<FortificationName>().Init(city);
    }
}
