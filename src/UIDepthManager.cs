/*
 * Sets a UIPanel's depth from a named layer and a small offset, computing layer times 100 plus the
 * offset. The named layer is turned into a number through the static m_strToDepth callback, which
 * must be assigned before Awake runs, or the depth is left as it is.
 */
using System;
using UnityEngine;


[RequireComponent(typeof(UIPanel))]
public class UIDepthManager : MonoBehaviour
{
    public static System.Func<string, int> m_strToDepth = null;

    public string StrDepthLayer;
    public int DepthForOffset = 0;

    private UIPanel panel;


    private void Awake()
    {
        if (m_strToDepth != null)
        {
            int Depth = m_strToDepth(StrDepthLayer);
            ResetPanelDepth(Depth,DepthForOffset);
        }       
    }

	void OnEnable(){
	
	}


	void Start(){
	} 

	/// <summary>
	/// The offset must lie strictly between -100 and 100, or it is logged and replaced by 0: layer
	/// 3 with offset 5 gives depth 305.
	/// </summary>
	public void ResetPanelDepth(int Depth ,int DepthForOffset)
	{
		// The panel is looked up once and cached after that.
		if (panel == null) 
		{
			panel = GetComponent<UIPanel>();
		}

		if (panel != null)
		{
			if(DepthForOffset>=100 || DepthForOffset<=-100)
			{
				Debug.LogError("DepthForOffset must be <-100 , 100> !");
				DepthForOffset = 0;
			}
			
			panel.depth = Depth * 100 + DepthForOffset;
		}
	}


}
