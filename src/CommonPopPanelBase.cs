/*
 * Base for popups that open and close with a scale animation and close on a click outside them.
 * Awake builds both helper properties with this panel as the callback target, then hides the
 * object. ShowPanelWithAnimation reveals it, a blank click plays the hide animation, and
 * CloseAnimationEndCallback destroys it.
 */
using UnityEngine;

public class CommonPopPanelBase : MonoBehaviour, ClickBlankCloseInterface, ScaleAnimationInterface
{
    private ClickBlankCloseProperty m_clickBlankCloseProperty;
    private ScaleAnimationProperty m_scaleAnimationProperty;

    public virtual void Awake()
    {
        m_clickBlankCloseProperty = new ClickBlankCloseProperty();
        m_clickBlankCloseProperty.Init(gameObject, this);

        m_scaleAnimationProperty = new ScaleAnimationProperty();
        m_scaleAnimationProperty.Init(gameObject, this);

        gameObject.SetActive(false);
    }

    public virtual void Start()
    { }

    /// <summary>
    /// Overrides must call this base method, or the scale animation never advances.
    /// </summary>
    public virtual void Update()
    {
        m_scaleAnimationProperty.Update();
    }

    /// <summary>
    /// Each helper is released only if it was created.
    /// </summary>
    public virtual void OnDestroy()
    {
        if(null != m_clickBlankCloseProperty)
        {
            m_clickBlankCloseProperty.Destroy();
        }
        if(null != m_scaleAnimationProperty)
        {
            m_scaleAnimationProperty.Destroy();
        }
    }

    public virtual void ShowPanelWithAnimation()
    {
        gameObject.SetActive(true);
        m_scaleAnimationProperty.PlayShowAnimation();
    }

    public virtual void ShowAnimationEndCallback()
    { }

    public virtual void ClickBlankCallback()
    {
        ClosePanelWithAnimation();
    }

    public virtual void ClosePanelWithAnimation()
    {
        m_scaleAnimationProperty.PlayHideAnimation();
    }

    public void CloseAnimationEndCallback()
    {
        ClosePanel();
    }

    public virtual void ClosePanel()
    {
        Destroy(gameObject);
    }
}
