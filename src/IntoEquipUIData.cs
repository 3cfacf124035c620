/// <summary>
/// Opens the equipment screen on a sub-panel.
/// </summary>
public class IntoEquipUIData
{
    public EquipUIManager.EquipShowPanel m_equipSubPanel;
}
