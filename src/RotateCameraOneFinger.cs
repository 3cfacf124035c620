/*
 * Holds a camera yaw and pitch and reapplies them every frame: the object's Euler angles become
 * the depression angle, the current yaw and the existing roll. It registers for the one-finger
 * touch events, but the handlers here are empty virtual methods, so nothing here changes
 * m_curDegree.
 */
using System;
using UnityEngine;

class RotateCameraOneFinger :MonoBehaviour
{
    public Vector3 m_center = Vector3.zero;
    public float m_depressionDegree = 0;
    public float m_minDegree = 0;
    public float m_maxDegree = 0;
    public float m_curDegree = 0;
    public float m_screenFactor = 0;
    public void Init(Vector3 center, float depresssion, float minDegree, float maxDegree, float curDegree)
    {
        m_center = center;
        m_depressionDegree = depresssion;
        m_minDegree = minDegree;
        m_maxDegree = maxDegree;
        m_curDegree = curDegree;
        // Scale relative to a 640-pixel shorter screen side; for example, a 1080×1920 screen gives
        // 640/1080 ≈ 0.59.
        int width = Mathf.Min(Screen.height, Screen.width);
        m_screenFactor = 640.0f / width;
    }

    public void Start()
    {
        SingletonMgr.GetEventMgr().addEventCallBack((int)CameraEvent.OneFingerTouchDown, enter);
        SingletonMgr.GetEventMgr().addEventCallBack((int)CameraEvent.OneFingerTouchUpdate, update);
        SingletonMgr.GetEventMgr().addEventCallBack((int)CameraEvent.OneFingerTouchUp, leave);
    }
    public void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)CameraEvent.OneFingerTouchDown, enter);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)CameraEvent.OneFingerTouchUpdate, update);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)CameraEvent.OneFingerTouchUp, leave);
    }
    public virtual void enter(int id, System.Object value)
    {
        

    }
    public virtual void update(int id, System.Object value)
    {

    }

    public virtual void leave(int id, System.Object value)
    {

    }
    public void Update()
    {
        Vector3 euler = this.transform.eulerAngles;
        // Runs every frame, so any other change to this object's pitch or yaw is overwritten; only
        // roll survives.
        this.transform.eulerAngles = new Vector3(m_depressionDegree, m_curDegree, euler.z);
    }
}
