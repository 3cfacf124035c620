/*
 * Shows unzip progress as a slider and a percent label, recomputed each frame from the
 * DownloadAsset; Init must run first, since Update reads the fields it sets.
 */
using UnityEngine;

/// <summary>
/// The unzip screen: how much of the downloaded zip is unpacked.
/// </summary>
class UnzipAssetUI : MonoBehaviour
{
    DownloadAsset m_downloadAsset;
    UILabel m_des;
    UISlider m_progress;

    public void Init(DownloadAsset downloadAsset)
    {
        m_downloadAsset = downloadAsset;
        m_des = FrameUtil.FindGameObjectInChildren("des", transform).GetComponent<UILabel>();
        m_progress = FrameUtil.FindGameObjectInChildren("progress", transform).GetComponent<UISlider>();
        Update();
    }

    void Update()
    {
        int total = m_downloadAsset.GetDownLoadTotalLength();
        // A zero total gives 0 rather than dividing by zero; an unzip length of 300 against a
        // total of 1200 gives 0.25, shown as 25%.
        float progress = total > 0 ? Mathf.Clamp01((float)m_downloadAsset.GetUnzipLength() / total) : 0f;
        m_progress.value = progress;
        m_des.text = "unzipping... " + (int)(progress * 100) + "%";
    }
}
