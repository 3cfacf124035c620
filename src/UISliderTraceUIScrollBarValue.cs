/*
 * Copies the scroll bar's value into the slider on every frame, one way only.
 */
using UnityEngine;

class UISliderTraceUIScrollBarValue : MonoBehaviour
{

    public UISlider m_slider;
    public UIScrollBar m_scrollBar;


    public void Update()
    {
        if (m_scrollBar != null && m_slider != null)
        {
            m_slider.value = m_scrollBar.value;
        }        
    }
}
