/*
 * Polls DownloadAsset every frame to fill the progress bar and a line showing percent and total
 * size in KB. Once an error is reported, it stays shown beneath that line, even on frames that
 * report none.
 */
using UnityEngine;

/// <summary>
/// The download screen: the resource zip's progress, and the last download error while the
/// download retries.
/// </summary>
class DownloadAssetUI : MonoBehaviour
{
    DownloadAsset m_downloadAsset;
    UILabel m_des;
    UISlider m_progress;
    string m_error;

    public void Init(DownloadAsset downloadAsset)
    {
        m_downloadAsset = downloadAsset;
        m_des = FrameUtil.FindGameObjectInChildren("des", transform).GetComponent<UILabel>();
        m_progress = FrameUtil.FindGameObjectInChildren("progress", transform).GetComponent<UISlider>();
        // Fills the view right away instead of waiting for the first frame.
        Update();
    }

    void Update()
    {
        string error = m_downloadAsset.GetDownloadException();
        if (error != null)
        {
            m_error = error;
        }
        float progress = m_downloadAsset.GetDownLoadProgress();
        m_progress.value = progress;
        // Percent is truncated, so progress 0.999 shows 99%, not 100%.
        m_des.text = "downloading... " + (int)(progress * 100) + "% of " + m_downloadAsset.GetDownLoadTotalLength() / 1024 + "KB"
            + (m_error == null ? string.Empty : "\n" + m_error);
    }
}
