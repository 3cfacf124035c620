using UnityEngine;

/// <summary>
/// A player city on the world map, drawn on its centre cell in the cell's city depth slot (+3).
/// A fallen city is drawn grey.
/// </summary>
public class GlobalWarCity : MonoBehaviour
{
    private UISprite m_citySprite;

    public void SetData(Msg.SimpleCountryWarCity cityMsg, Vector3 pos2d, bool isFall, GlobalWarCell cellInfo)
    {
        m_citySprite = gameObject.GetComponent<UISprite>();
        name = "city" + cityMsg.Uid + "_" + cityMsg.CenterPointId;
        transform.localPosition = pos2d;
        m_citySprite.color = isFall ? Color.gray : Color.white;
        m_citySprite.depth = 300 + cellInfo.m_depthOffset * 4 + 3;
    }

    public int GetDepth()
    {
        return m_citySprite.depth;
    }
}
