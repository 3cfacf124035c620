/*
 * Same pinch-to-move handling as the non-battle camera, but fov and rotation follow a two-segment
 * curve around a middle height. Between minY and middleY they blend from the min to the middle
 * settings; between middleY and maxY they blend from the middle to the max settings. Rotations are
 * blended as quaternions from full Euler vectors. InitCameraBounds must come before InitMiddle,
 * which reads and may raise the bounds' maxY. Start does not recompute, so the first adjustment
 * happens on the first pinch update.
 */
using System;
using UnityEngine;

class PerspCameraTwoFingerForBattle:MonoBehaviour
{
    private float m_last_two_finger_distance = 0;  //上一次两只手指的距离
    private bool m_isEnter = false;  //是否有两只手指触摸屏幕
    private Camera m_mainCamera;
    private Camera m_nguiCamera;
    private CameraBounds m_cameraBounds;  //摄像机在n个y上的boundbox
    private float m_convertParam = 1.0f;  //屏幕滑动和场景转换比例
    private float m_minYfov = 40;
    private float m_middlefov = 50;
    private float m_maxYfov = 60;
    /// <summary>
    /// Height where the curve switches segments; it is 0 until InitMiddle sets it.
    /// </summary>
    private float m_middleY;
    /// <summary>
    /// The three Euler settings are all zero until Init and InitMiddle supply them.
    /// </summary>
    private Vector3 m_minYEuler = new Vector3();
    private Vector3 m_middleYEuler = new Vector3();
    private Vector3 m_maxYEuler = new Vector3();
    private Vector3 m_camera_euler_angel = Vector3.zero; //点击时摄像机的欧拉角
    private void Start()
    {
        SingletonMgr.GetEventMgr().addEventCallBack((int)CameraEvent.TwoFingerTouchDown, enter);
        SingletonMgr.GetEventMgr().addEventCallBack((int)CameraEvent.TwoFingerTouchUpdate, update);
        SingletonMgr.GetEventMgr().addEventCallBack((int)CameraEvent.TwoFingerTouchUp, leave);
        m_mainCamera = gameObject.GetComponent<Camera>();
        m_nguiCamera = GameObject.Find("UICamera").GetComponent<Camera>();
    }
    public void Init(float convertParam, float maxYfov, float minYfov, Vector3 maxYEuler, Vector3 minYEuler)
    {
        m_convertParam = convertParam;
        m_maxYfov = maxYfov;
        m_minYfov = minYfov;
        m_maxYEuler = maxYEuler;
        m_minYEuler = minYEuler;
    }
    //提供给战斗初始化用
    public void InitMiddle(float middleFov,Vector3 middleYEuler,float middleY)
    {
        m_middlefov = middleFov;
        m_middleYEuler = middleYEuler;
        m_middleY = middleY;
        // Keeps maxY at least 1 above middleY, so the upper segment's divisor is at least 1; for
        // example, middleY 20 and maxY 18 raise maxY to 21.
        if(m_cameraBounds.m_maxY < m_middleY+1)
        {
            Debug.LogError("m_cameraBounds.m_maxY "+m_cameraBounds.m_maxY);
            m_cameraBounds.m_maxY = m_middleY +1;
        }

    }

    public void InitCameraBounds(CameraBounds camaraBounds)
    {
        m_cameraBounds = camaraBounds;
    }
    void Update()
    {

    }
    private void enter(int id, System.Object value)
    {
        TwoFingerTouchDownEvent e = value as TwoFingerTouchDownEvent;
        if (m_nguiCamera == null || m_mainCamera == null)
        {
            Debug.Log("camera is null");
            return;
        }
        Ray ray1 = m_nguiCamera.ScreenPointToRay(e.m_pos1);
        Ray ray2 = m_nguiCamera.ScreenPointToRay(e.m_pos2);
        RaycastHit hit1 = new RaycastHit();
        RaycastHit hit2 = new RaycastHit();
        bool isCollider1 = Physics.Raycast(ray1, out hit1, 10000f, LayerMask.GetMask("NGUI"));
        bool isCollider2 = Physics.Raycast(ray2, out hit2, 10000f, LayerMask.GetMask("NGUI"));
        // A gesture starts only when neither finger is over an NGUI collider.
        if (!isCollider1 && !isCollider2)
        {
            m_isEnter = true;
            m_last_two_finger_distance = (e.m_pos1 - e.m_pos2).magnitude;
            m_camera_euler_angel = m_mainCamera.transform.localEulerAngles;
        }
    }

    private void update(int id, System.Object value)
    {
        if(m_isEnter)
        {
            TwoFingerTouchUpdateEvent e = value as TwoFingerTouchUpdateEvent;
            float cur_two_finger_distance = (e.m_pos1 - e.m_pos2).magnitude;
            // Per-event change in finger distance; the baseline is replaced at the end of each
            // update.
            float delta_two_finger_distance = cur_two_finger_distance - m_last_two_finger_distance;
            Vector3 upDownV = new Vector3(0, -delta_two_finger_distance * m_convertParam, 0);
            
             Vector3 newPos = m_mainCamera.gameObject.transform.localPosition + upDownV;
            

            // Uses the pitch captured at touch down, although CalculateFovAndDepression replaces
            // the whole rotation during the gesture.
            float delta = -delta_two_finger_distance * m_convertParam / Mathf.Tan(Mathf.Deg2Rad * m_camera_euler_angel.x);
            Vector3 deltaV = new Vector3(delta, 0, 0);

            Vector3 foreBackV = MathHelper.pointYaxisRotate(deltaV.x, deltaV.z, (90 - (360 - m_camera_euler_angel.y)));
            newPos = newPos + foreBackV;
            // CheckCamraBound receives newPos by ref; the camera is moved only when it returns
            // false.
            if(!m_cameraBounds.CheckCamraBound(ref newPos))
            {
                m_mainCamera.ChangeLocalPos(newPos);
            }
           
            CalculateFovAndDepression();
            m_last_two_finger_distance = cur_two_finger_distance;
            
        }
    }

    private void leave(int id,System.Object value)
    {
        m_isEnter = false;
    }

    void OnDestroy()
    {
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)CameraEvent.TwoFingerTouchDown, enter);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)CameraEvent.TwoFingerTouchUpdate, update);
        SingletonMgr.GetEventMgr().DelayRemoveEventListener((int)CameraEvent.TwoFingerTouchUp, leave);
    }
    private void CalculateFovAndDepression()
    {
        // At exactly middleY nothing is changed, so the fov and rotation from the previous call
        // stay in place.
        if (m_mainCamera.transform.position.y == m_middleY)
        {
        }
        else if (m_mainCamera.transform.position.y > m_middleY)
        {
            // Upper segment; for example, middleY 20, maxY 30 and y 25 give 0.5, so the fov sits
            // halfway between m_middlefov and m_maxYfov (55 with the defaults).
            float tempRadio = (m_mainCamera.transform.position.y - m_middleY) / (m_cameraBounds.m_maxY - m_middleY);
            float tempFileOfView = Mathf.Lerp(m_middlefov, m_maxYfov, tempRadio);
            m_mainCamera.fieldOfView = tempFileOfView;
            Quaternion tempQuaternion1 = Quaternion.Euler(m_middleYEuler);
            Quaternion tempQuaternion2 = Quaternion.Euler(m_maxYEuler);
            // Interpolating quaternions rather than Euler components takes the short way between
            // angles such as 350° and 10°; Quaternion.Lerp also clamps the ratio.
            Quaternion tempQuaternion = Quaternion.Lerp(tempQuaternion1, tempQuaternion2, tempRadio);
            m_mainCamera.ChangeQua(tempQuaternion);
        }
        else 
        {
            // Lower segment, which also covers heights below minY; for example, minY 10, middleY
            // 20 and y 15 give 0.5, so the fov is 45 with the defaults.
            float tempRadio = (m_mainCamera.transform.position.y - m_cameraBounds.m_minY) / (m_middleY - m_cameraBounds.m_minY);
            float tempFileOfView = Mathf.Lerp(m_minYfov,m_middlefov , tempRadio);
            m_mainCamera.fieldOfView = tempFileOfView;
            Quaternion tempQuaternion1 = Quaternion.Euler(m_minYEuler);
            Quaternion tempQuaternion2 = Quaternion.Euler(m_middleYEuler);
            Quaternion tempQuaternion = Quaternion.Lerp(tempQuaternion1, tempQuaternion2, tempRadio);
            m_mainCamera.ChangeQua(tempQuaternion);

        }
    }
}
