/*
 * Keeps an effect material drawn just above a UI widget: each frame, it sets the material's render
 * queue to the widget draw call's queue plus one, for example 3000 becomes 3001.
 */
using UnityEngine;

class ChangeEffectMaterialRenderQueueByMax : MonoBehaviour
{
	private Material m_effectMaterial;  
	private UIWidget m_maxPanel;        
	public int m_renderQueue;      

	public void Init(Material material,UIWidget maxPanel)
	{
		m_effectMaterial = material;
		m_maxPanel = maxPanel;
	}

	public void SetRenderQueue(Material material,int rq)
	{
		m_effectMaterial = material;
		if(m_effectMaterial!=null)
		{
			m_effectMaterial.renderQueue = rq;
			m_renderQueue = rq;
		}
	}
	void Update()
	{
		// A nonzero value from SetRenderQueue stops this per-frame tracking, and calling it with 0
		// resumes it.
		if(m_effectMaterial!=null && m_maxPanel!=null && m_maxPanel.drawCall!=null && m_renderQueue == 0)
		{
			m_effectMaterial.renderQueue = m_maxPanel.drawCall.renderQueue+1;
		}
	}
}
