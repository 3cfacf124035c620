using UnityEngine;

/// <summary>
/// Keeps one camera move running on the battle camera: a new move replaces the one still running.
/// </summary>
public class BattleCameraControl
{
    private CameraMove m_curControl;

    public void AddNewControl(CameraMove control)
    {
        if (m_curControl != null && m_curControl != control)
        {
            Object.Destroy(m_curControl);
        }
        m_curControl = control;
    }
}
