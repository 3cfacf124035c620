/*
 * Displays a world city on its cell. Init runs once to cache the city sprite, title label, icon
 * and "cheng" sprite, adjust the NameBg depth by 400 and attach a BillBoardUpdate bound to the
 * module's main camera. SetData reads the WorldCastle row for the message id and chooses the cheng
 * sprite by castle type. It then scales the picture to a fixed width while keeping its aspect,
 * lifts it, nearly hides the icon and shows the name.
 */
using UnityEngine;

/// <summary>
/// 世界地图砖块中央资源点，王城
/// </summary>
public class GlobalWarWorldCity : MonoBehaviour
{
    private GlobalWarCellWorld m_cellWorld = null;
    private Msg.SimpleCountryWarWorldCity m_worldCityMsg = null;
    private UILabel m_titleLabel = null;
    private UISprite m_icon = null;

    private UISprite m_citySprite = null;
    private UISprite spr_Cheng;
    private bool m_hasInit = false;

    void Init(GlobalWarCellWorld cellWorld)
    {
        if (m_hasInit == false)
        {
            m_hasInit = true;

            m_cellWorld = cellWorld;

            m_citySprite = gameObject.GetComponent<UISprite>();

            m_titleLabel = GUtil.FindGameObjectInChildren("titleLabel2", transform).GetComponent<UILabel>();
            m_titleLabel.gameObject.SetActive(true);

            m_icon = GUtil.FindGameObjectInChildren("icon", transform).GetComponent<UISprite>();

            //城名字的背景面板始终朝向摄像机方向
            GameObject nameBg = GUtil.FindGameObjectInChildren("NameBg", transform);

            UITools.AdjustDepth(nameBg, 400);

            BillBoardUpdate billBoard = nameBg.AddComponent<BillBoardUpdate>();
            billBoard.setCamera(m_cellWorld.GetModule().m_mainCamera);
            spr_Cheng = GUtil.FindGameObjectInChildren("cheng", transform).GetComponent<UISprite>();
        }

    }

    public void SetData(GlobalWarCellWorld cellWorld, Msg.SimpleCountryWarWorldCity worldCityMsg, Vector3 pos2d, GlobalWarCell cellInfo)
    {
        Init(cellWorld);
        m_worldCityMsg = worldCityMsg;

        transform.localPosition = pos2d;

        //城的logic在config中是不允许重复的
        TDStruct.WorldCastle worldCityTD = Tuner.Data.TDRoot.getTable("WorldCastle").GetStruct<TDStruct.WorldCastle>(worldCityMsg.Id);

        // 需求，根据城池的类型，加载相应的城池图片
        // 需求，重用 UISprite 节点
        switch (worldCityTD.Type)
        {
            //腰塞
            case 1:
                spr_Cheng.spriteName = "yaosai";
                break;
            //港口
            case 3:
                spr_Cheng.spriteName = "gangkou";
                break;
            //关隘
            case 4:
                spr_Cheng.spriteName = "chengchi";
                break;

            default:
                break;
        }

        m_citySprite.spriteName = worldCityTD.Picture;
        m_citySprite.MakePixelPerfect();
        // Slot 3 of the cell's four depth slots, above the lower side and below the upper side.
        m_citySprite.depth = 300 + cellInfo.m_depthOffset * 4 + 3;
        //如果是腰斩的话，那么图片是两块砖大的图，需要调整为图片的宽度是600
        if (worldCityTD.CastleArea == 5)
        {
            float persent = (float)m_citySprite.width / 600.00f;
            m_citySprite.width = 600;
            // The cast truncates, so a fractional height loses up to one unit.
            m_citySprite.height = (int)((float)m_citySprite.height / persent);
            int hOffset = (m_citySprite.height - 300) / 2;
            Vector3 resOffset = Vector3.zero;
            resOffset.y += hOffset;
            // The += is safe only because localPosition was just set to pos2d on this same
            // transform, so the lift applies once per SetData.
            m_citySprite.transform.localPosition += resOffset;
        }
        else
        {
            float persent = (float)m_citySprite.width / 200.00f;
            m_citySprite.width = 200;
            m_citySprite.height = (int)((float)m_citySprite.height / persent);
            int hOffset = (m_citySprite.height - 100) / 2;
            Vector3 resOffset = Vector3.zero;
            resOffset.y += hOffset;
            m_citySprite.transform.localPosition += resOffset;
        }

        // An alpha of 0.01 keeps the icon active but nearly invisible.
        m_icon.alpha = 0.01f;

        m_titleLabel.text = worldCityTD.Name;
    }
}
