/*
 * Popup for a world-map cell with two build actions: a fort and a branch city. Init must supply
 * the cell and the UI manager before any button is clicked, because both handlers read
 * mGlobalWarCell. Each handler first checks the cell's placement rules and shows a prompt if one
 * fails. When the checks pass, it creates the shared info prefab as a child of this popup and
 * calls Init on it with the matching FortificationType. Clicking the mask destroys the popup, and
 * any info panel it holds goes with it.
 */
using UnityEngine;

public class FortificationUI : MonoBehaviour
{
    /// <summary>
    /// Both buttons open this same prefab; only the FortificationType passed to its Init differs.
    /// </summary>
    string mPath = "ui/GlobalWar/Fortification/FortifcationInfor";

    private UIButton mFortificationBtn;
    private UIButton mFenCityBtn;
    private GlobalWarCell mGlobalWarCell;
    private GlobalWarUiMgr mUiMgr;

    GameObject mask;
    void Awake()
    {
        mFortificationBtn = GUtil.FindGameObjectInChildren("fortress", this.transform).AddComponent<UIButton>();
        mFortificationBtn.onClick.Add(new EventDelegate(OnFortificationClick));
        mFenCityBtn = GUtil.FindGameObjectInChildren("FenCity", this.transform).AddComponent<UIButton>();
        mFenCityBtn.onClick.Add(new EventDelegate(OnFenCityClick));

        mask = GUtil.FindGameObjectInChildren("mask", this.transform);
        mask.AddComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseClick));
    }

    public void Init(GlobalWarCell globalWarCell,GlobalWarUiMgr uiMgr)
    {
        mGlobalWarCell = globalWarCell;
        mUiMgr = uiMgr;
    }

    private void OnFortificationClick() {
        // Tree cells are refused before the neighbour check runs.
        if (mGlobalWarCell.GetCellType() == Msg.CountryWarObjTypeEnum.tree)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("树林地块不能建造要塞") });
            return;
        }

        // Any non-zero result from the neighbour lookup blocks the fort.
        if(mGlobalWarCell.GetCellWorld().GetNear8CellMainCityOrBranchCity(mGlobalWarCell.GetCellId()) != 0)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("该地块不能建造要塞") });
            return;
        }

        GameObject go = GUtil.InstancePrefab(mPath);
        // Parenting the panel under the popup means that destroying the popup in OnCloseClick also
        // removes the panel.
        go.transform.parent = this.gameObject.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        FortificationInformation mFortificationInformation = go.AddComponent<FortificationInformation>();
        mFortificationInformation.Init(FortificationType.ENUM_Fortress, mUiMgr, mGlobalWarCell);
    }

    private void OnFenCityClick()
    {
        // Blocked when the cell itself is a tree cell or IsNear8CellHasTree reports true for it.
        if (mGlobalWarCell.GetCellWorld().IsNear8CellHasTree(mGlobalWarCell.GetCellId())|| mGlobalWarCell.GetCellType() == Msg.CountryWarObjTypeEnum.tree)
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("树林附近不能建造分城") });
            return;
        }

        // Any one of the three checks blocks the branch city: IsNear8AllSelf is false,
        // IsNear8CellHasSelfFort is true, or IsNear25CellHasCity is true.
        if(!mGlobalWarCell.GetCellWorld().IsNear8AllSelf(mGlobalWarCell.GetCellId())|| mGlobalWarCell.GetCellWorld().IsNear8CellHasSelfFort(mGlobalWarCell.GetCellId())
            ||mGlobalWarCell.GetCellWorld().IsNear25CellHasCity(mGlobalWarCell.GetCellId()))
        {
            SingletonMgr.GetPop().PopPrompt(new string[] { MultiLanguageUtil.ConvertLanguage("该地块不能建造分城") });
            return;
        }
        GameObject go = GUtil.InstancePrefab(mPath);
        go.transform.parent = this.gameObject.transform;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = Vector3.zero;
        FortificationInformation mFortificationInformation = go.AddComponent<FortificationInformation>();
        mFortificationInformation.Init(FortificationType.ENUM_FenCity, mUiMgr, mGlobalWarCell);
    }

    private void OnCloseClick()
    {
        Destroy(gameObject);
    }
}
