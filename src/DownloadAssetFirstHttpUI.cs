/*
 * Sets up the first-connection screen: placeholder text and a logo chosen by the configured
 * language. When that language has a background, it is applied to the "di" and "bg" children, each
 * only if present.
 */
using UnityEngine;

class DownloadAssetFirstHttpUI : MonoBehaviour
{
	UILabel m_des;
	UITexture m_logo;

	public void Init()
	{
		m_des = FrameUtil.FindGameObjectInChildren("des", transform).GetComponent<UILabel>();
		m_des.text = "first connection...";

		m_logo = FrameUtil.FindGameObjectInChildren("logo", transform).GetComponent<UITexture>();
		m_logo.mainTexture = UITools.LoadLogo(CommonUseConfig.m_Language);

		Texture bg = UITools.LoadBG(CommonUseConfig.m_Language);
		// Without a language background, the prefab's own textures stay in place.
		if (bg != null)
		{
			GameObject diGo = FrameUtil.FindGameObjectInChildren("di", transform);
			if (diGo != null)
			{
				diGo.GetComponent<UITexture>().mainTexture = bg;
			}
			GameObject bgGo = FrameUtil.FindGameObjectInChildren("bg", transform);
			if (bgGo != null)
			{
				bgGo.GetComponent<UITexture>().mainTexture = bg;
			}
		}
	}
}
