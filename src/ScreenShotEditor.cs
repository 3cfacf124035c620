/*
 * After the StartShot button is clicked, saves numbered PNG screenshots under path, spaced by the
 * interval typed into the Input field.
 */
using UnityEngine;

public class ScreenShotEditor : MonoBehaviour
{
    private GameObject m_Btn;
    private int ShotNum = 16;
    private bool IsShot = false;
    private int curShotNum = 0;
    private float LoopTime = 1.0f;
    private UIInput m_Input;
    private float nowtime;
    private string path = "J:/";
    public void InitRely()
    {
        m_Btn = GUtil.FindGameObjectInChildren("StartShot", transform);
        m_Input = GUtil.FindGameObjectInChildren("Input", transform).GetComponent<UIInput>();
        UIEventTrigger tempTrigger = m_Btn.AddComponent<UIEventTrigger>();
        EventDelegate tempDelegate = new EventDelegate(ClickShot);
        tempTrigger.onClick.Add(tempDelegate);
    }
    void Awake()
    {
        InitRely();
    }
    void Start()
	{

	}
    void Update()
    {
        if (IsShot)
        {
            // The frame that reaches the interval saves and resets the timer without adding its
            // deltaTime, so each gap is slightly longer than LoopTime.
            if (nowtime >= LoopTime)
            {
                // The <= check writes 0.png through 16.png, 17 files in all; after that the timer
                // keeps cycling but nothing is saved.
                if (curShotNum <= ShotNum)
                {
                    Application.CaptureScreenshot(path + curShotNum.ToString() + ".png");
                    ++curShotNum;
                }
                nowtime = 0;
            }
            else
            {
                nowtime += Time.deltaTime;
            }
        }
    }
    void OnDestroy()
    {

    }
    void ClickShot()
    {
        // A failed TryParse writes 0 to LoopTime, so the one-second default is restored. Clicking
        // again does not reset curShotNum.
        if (!float.TryParse(m_Input.value, out LoopTime))
        {
            LoopTime = 1.0f;
        }
        IsShot = true;
    }
}
