/*
 * Moves its camera from the current pose to a target position, rotation and optional field of view
 * over a set time, then removes itself. Go or GoByEuler records the start and end poses, and each
 * Update advances the timer and writes the interpolated pose. A time under 0.001 seconds snaps
 * straight to the end, and ForceEnd does the same at any moment.
 */
using UnityEngine;
public class CameraMove : MonoBehaviour
{
    public delegate void CallCameraMoveFinish();
    private Camera m_camera;
    private CameraMove.CallCameraMoveFinish callFun;
    private bool m_isMoving;
    private float m_accTimer;
    private float m_totalTime;
    private Vector3 m_oldPos = Vector3.zero;
    private Quaternion m_oldQua = Quaternion.identity;
    private float m_oldFov = 0;
    private Vector3 m_newPos = Vector3.zero;
    private Quaternion m_newQua = Quaternion.identity;
    private float m_newFov = 0;
    //-------【初始化】----------------------------------
    private void Start()
    {
    }
    //-------【心跳】
    private void Update()
    {
        // The timer is clamped to the total, so the last frame interpolates at rate 1 and lands
        // exactly on the end pose; for example, a total of 0.5 with 0.6 elapsed clamps to rate 1.
        // The callback runs before that final pose is written.
        if (m_isMoving) {
            m_accTimer += Time.deltaTime;
            if (m_accTimer >= m_totalTime) {
                m_accTimer = m_totalTime;
                m_isMoving = false;
                if (callFun != null) {
                    callFun();
                }
            }
            float moveRate = m_accTimer / m_totalTime;
            Vector3 posLerp = Vector3.Lerp(m_oldPos, m_newPos, moveRate);
            Quaternion quaLerp = Quaternion.Lerp(m_oldQua, m_newQua, moveRate);
            float fovLerp = Mathf.Lerp(m_oldFov, m_newFov, moveRate);
            m_camera.ChangeQua(quaLerp);
            m_camera.ChangePos(posLerp);
            m_camera.fieldOfView = fovLerp;
        }
        // This also removes a component whose Go was not called before its first Update.
        if (!m_isMoving) {
            Debug.Log("cameramove end");
            Destroy(this);
        }
    }
    //-------【控制操作】--------------------------------
    public void Go(Vector3 pos, Vector3 target, float time)
    {
        if (m_camera == null) {
            m_camera = gameObject.GetComponent<Camera>();
        }
        m_isMoving = true;
        m_oldPos = m_camera.transform.position;
        m_oldQua = m_camera.transform.rotation;
        m_accTimer = 0;
        m_totalTime = time;
        m_newPos = pos;
        // The rotation looks from the new position toward target, and the field of view is kept.
        Vector3 dir = target - pos;
        Quaternion qua = Quaternion.LookRotation(dir);
        m_newQua = qua;
        m_oldFov = m_camera.fieldOfView;
        m_newFov = m_camera.fieldOfView;
        // Times under 0.001 seconds skip interpolation: the camera snaps to the end pose and the
        // component is removed at once.
        if (m_totalTime < 0.001) {
            m_camera.ChangeQua(m_newQua);
            m_camera.ChangePos(m_newPos);
            m_camera.fieldOfView = m_newFov;
            Destroy(this);
        }
    }
    public void Go(Vector3 pos, Quaternion rotate, float time, bool useFov = false, float fov = 0f, CameraMove.CallCameraMoveFinish tmpCall = null)
    {
        if (m_camera == null) {
            m_camera = gameObject.GetComponent<Camera>();
        }
        // The callback is stored before any snap so that it still fires on an instant move.
        callFun = tmpCall;
        m_isMoving = true;
        m_oldPos = m_camera.transform.position;
        m_oldQua = m_camera.transform.rotation;
        m_accTimer = 0;
        m_totalTime = time;
        m_newPos = pos;
        m_newQua = rotate;
        if (useFov) {
            m_oldFov = m_camera.fieldOfView;
            m_newFov = fov;
        } else {
            m_oldFov = m_camera.fieldOfView;
            m_newFov = m_camera.fieldOfView;
        }
        if (m_totalTime < 0.001) {
            m_camera.ChangeQua(m_newQua);
            m_camera.ChangePos(m_newPos);
            m_camera.fieldOfView = m_newFov;
            m_isMoving = false;
            if (callFun != null) {
                callFun();
            }
            Destroy(this);
        }
    }
    public void GoByEuler(Vector3 pos, Vector3 euler, float time, bool useFov = false, float fov = 0f)
    {
        Quaternion rotate = Quaternion.Euler(euler);
        Go(pos, rotate, time, useFov, fov, null);
    }
    /// <summary>
    /// Snaps to the end pose without invoking the callback.
    /// </summary>
    public void ForceEnd()
    {
        m_camera.ChangeQua(m_newQua);
        m_camera.ChangePos(m_newPos);
        m_camera.fieldOfView = m_newFov;
        Destroy(this);
    }
}
