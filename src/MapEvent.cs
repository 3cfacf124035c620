/*
 * CheckCollisionEvt and OneFingerTouchUpdateEvt are built empty and filled through Init, so one
 * instance can be refilled rather than recreated. MoveBuildCamera instead takes its x and z
 * through the constructor.
 */
using UnityEngine;

public class CheckCollisionEvt
{
    public int m_teamIndex;

    public CheckCollisionEvt()
    {

    }

    public void Init(int teamIndex)
    {
        this.m_teamIndex = teamIndex;
    }
}

public class OneFingerTouchUpdateEvt
{
    public Vector3 m_pos = new Vector3();
    public OneFingerTouchUpdateEvt()
    {

    }

    public void Init(Vector3 pos)
    {
        this.m_pos = pos;
    }
}

public class MoveBuildCamera
{
    public float m_x;
    public float m_z;

    public MoveBuildCamera(float x, float z)
    {
        m_x = x;
        m_z = z;
    }
}
