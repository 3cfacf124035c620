/*
 * Keeps an effect material drawn just below a UI widget: each frame, it sets the material's render
 * queue to the widget draw call's queue minus one, for example 3000 becomes 2999.
 */
using UnityEngine;

class ChangeEffectMaterialRenderQueueByMin : MonoBehaviour
{
	private Material m_effectMaterial;
	private UIWidget m_minPanel;
	public int m_renderQueue;
    public void Init(Material material, UIWidget maxPanel)
    {
        m_effectMaterial = material;
        m_minPanel = maxPanel;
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
		// Tracking runs only while m_renderQueue is 0, so any nonzero queue passed to
		// SetRenderQueue stays fixed.
		if(m_effectMaterial!=null && m_minPanel!=null && m_minPanel.drawCall!=null && m_renderQueue == 0)
		{
			m_effectMaterial.renderQueue = m_minPanel.drawCall.renderQueue-1;
		
		}
	}
}
