/*
 * Loading screen with two cloud layers that scroll in opposite directions and a progress bar
 * driven by time. Two InvokeRepeating timers move the layers every 0.02 s. Update adds a new cloud
 * tile to a layer each time that layer has travelled more than 568 units since its last tile, then
 * advances the bar. PlayTweenAndDestroy fades the screen out and destroys it, and OnDestroy then
 * unloads unused assets.
 */
using UnityEngine;

class GlobalWarLoading : MonoBehaviour
{
    private Transform MoveLeft;
    private Transform MoveRight;
    /// <summary>
    /// Units per second: each 0.02 s tick moves 40 * 0.02 = 0.8 units, so the left layer covers 568
    /// units in about 14.2 s and the right layer (20) in about 28.4 s.
    /// </summary>
    private float LeftSpeed = 40;
    private float RightSpeed = 20;
    /// <summary>
    /// The bar would fill in this many seconds, but m_maxPercent caps it first.
    /// </summary>
    private float m_loadingTotalTime = 1.5f;
    private float m_maxPercent = 0.9f;

    private int LeftIndex = 0;
    private int RightIndex = 0;
    /// <summary>
    /// Both start at 0, so the first spawn is measured from x = 0 rather than from the layer's
    /// starting position.
    /// </summary>
    private float m_LastLeftPosition;
    private float m_LastRightPosition;

    private UITexture m_Logo_Tex;
    private UISlider m_Slider;
    private float m_loadingAccTime;
    private bool m_hasDestory;
    private TweenAlpha m_tweenAlpha;
    private string yun1Path = "ui/Loading/yun1";
    private string yun2Path = "ui/Loading/yun2";
    private string yun3Path = "ui/Loading/yun3";
    private string yun4Path = "ui/Loading/yun4";

    public void Awake()
    {
        MoveLeft = GUtil.FindGameObjectInChildren("MoveLeft", this.transform).transform;
        MoveRight = GUtil.FindGameObjectInChildren("MoveRight", this.transform).transform;
        m_Slider = GUtil.FindGameObjectInChildren("ProgressBar", this.transform).GetComponent<UISlider>();
        m_Slider.value = 0;
        m_Logo_Tex = GUtil.FindGameObjectInChildren("Logo", this.transform).GetComponent<UITexture>();
        m_tweenAlpha = this.GetComponent<TweenAlpha>();
    }
    void Start()
    {
        InvokeRepeating("MovingLeft", 0.02f, 0.02f);
        InvokeRepeating("MovingRight", 0.02f, 0.02f);
        m_Logo_Tex.mainTexture = UITools.LoadLogo(CommonUseConfig.m_Language);
        Texture bg = UITools.LoadBG(CommonUseConfig.m_Language);
        // If LoadBG returns null, the prefab's own textures stay; otherwise the same texture goes
        // on both "di" and "bg" when they exist.
        if(bg!= null)
        {
            GameObject top = FrameUtil.FindGameObjectInChildren("di", transform);
            if(top!= null)
            {
                top.GetComponent<UITexture>().mainTexture = bg;
            }
            top = FrameUtil.FindGameObjectInChildren("bg", transform);
            if (top != null)
            {
                top.GetComponent<UITexture>().mainTexture = bg;
            }
        }
        
    }
    void Update()
    {

        // The left layer moves toward negative x, so its distance is last minus current; the right
        // layer moves toward positive x, so its test is reversed.
        if (m_LastLeftPosition - MoveLeft.localPosition.x > 568)
        {
            m_LastLeftPosition = MoveLeft.localPosition.x;
            this.LeftIndex++;
            if (this.LeftIndex % 2 == 1)
            {
                GameObject a = UITools.InstantiateGameObject(yun1Path, MoveLeft, true,true);
                // Tiles are positioned in MoveLeft's local space, so they scroll with it;
                // LeftIndex 1 gives x = 2272, and LeftIndex 3 gives x = 4544.
                a.transform.localPosition = new Vector3(this.LeftIndex * 1136 + 1136, 0, 0);
            }
            else
            {
                GameObject a = UITools.InstantiateGameObject(yun2Path, MoveLeft, true, true);
                a.transform.localPosition = new Vector3(this.LeftIndex * 1136, 0, 0);
            }
        }
        if (MoveRight.localPosition.x - m_LastRightPosition > 568)
        {
            m_LastRightPosition = MoveRight.localPosition.x;
            this.RightIndex++;
            if (this.RightIndex % 2 == 1)
            {
                GameObject a = UITools.InstantiateGameObject(yun3Path, MoveRight, true, true);
                // Mirrors the left layer on negative x; RightIndex 1 gives x = -2272.
                a.transform.localPosition = new Vector3(-this.RightIndex * 1136 - 1136, 0, 0);
            }
            else
            {
                GameObject a = UITools.InstantiateGameObject(yun4Path, MoveRight, true, true);
                a.transform.localPosition = new Vector3(-this.RightIndex * 1136, 0, 0);
            }
        }
        FakeUpdate();
    }

    void MovingLeft()
    {
        MoveLeft.localPosition -= new Vector3(this.LeftSpeed * 0.02f, 0, 0);
    }

    void MovingRight()
    {
        MoveRight.localPosition += new Vector3(this.RightSpeed * 0.02f, 0, 0);
    }

    void OnDestroy()
    {
        ClearUnLoadUnUseAesset.UnLoadUnUseAesset();
    }


    private void FakeUpdate()
    {
        m_loadingAccTime +=  UnityEngine.Time.deltaTime;
        // For example, after 0.75 s the bar shows 0.5; it reaches 0.9 at 1.35 s and stays there,
        // so it never shows full.
        float percent = Mathf.Min(m_loadingAccTime / m_loadingTotalTime, m_maxPercent);
        m_Slider.value = percent;
    }


    public void PlayTweenAndDestroy()
    {
        // The flag makes repeated calls do nothing, so the fade and its finish callback are only
        // set up once.
        if (!m_hasDestory)
        {
            m_hasDestory = true;
            m_tweenAlpha.enabled = true;
            m_tweenAlpha.PlayForward();
            m_tweenAlpha.AddOnFinished(() =>{
                Destroy(this.gameObject);
            });
        }
    }
}
