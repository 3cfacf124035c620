/*
 * Camera move request. The constructor sets position, euler angles and time, while m_changeFov,
 * m_fov and m_cacheCamera keep false, 0 and true unless changed afterwards.
 */
using UnityEngine;

public class MoveBuildCameraEvent
{
    public float m_time;
    public bool m_changeFov;
    public float m_fov;
    public Vector3 m_pos = Vector3.zero;
    public Vector3 m_euler = Vector3.zero;
    public bool m_cacheCamera = true;

    public MoveBuildCameraEvent(Vector3 pos, Vector3 euler, float time)
    {
        m_pos = pos;
        m_euler = euler;
        m_time = time;
    }

}
