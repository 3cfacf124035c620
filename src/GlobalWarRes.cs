/*
 * Shows a cell's resource point: SetData looks up the ResourcePoint table row for the cell's
 * resource type, draws its picture at native size and raises it by half of its height above 100.
 */
using UnityEngine;

/// <summary>
/// 世界地图砖块中央资源点
/// </summary>
public class GlobalWarRes : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;
    private UISprite m_resLayer = null;

    private bool m_hasInit = false;

    void Init()
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_resLayer = gameObject.GetComponent<UISprite>();
        }
    }

    public void SetData(GlobalWarCellWorld cellWorld, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        m_cellWorld = cellWorld;

        Init();

        TDStruct.ResourcePoint resPoint = Tuner.Data.TDRoot.getTable("ResourcePoint").GetStruct<TDStruct.ResourcePoint>(cellInfo.GetResType());

        m_resLayer.spriteName = resPoint.Picture;
        m_resLayer.MakePixelPerfect();
        // A 160-high sprite rises by 30, while one under 100 high sinks. Integer division drops
        // any half unit.
        int hOffset = (m_resLayer.height - 100) / 2;
        Vector3 resOffset = Vector3.zero;
        resOffset.y += hOffset;
        m_resLayer.transform.localPosition = pos2d + resOffset;

        // Each cell gets four depth slots from 300: +1 lower side, +2 resource or tree, +3 city,
        // +4 upper side. A depthOffset of 5 with slot 2 gives 322.
        m_resLayer.depth = 300 + cellInfo.m_depthOffset * 4 + 2;
    }

    public int GetDepth()
    {
        return m_resLayer.depth;
    }
}
