/*
 * Shows a busy indicator for a purchase. Start rotates the "rotation" child 5 degrees around z
 * every 0.01 s through InvokeRepeating, and Update appends dots to the label every 0.5 s.
 */
using UnityEngine;
using TDStruct;

public class PurchasingPrompt : CMonoBehaviour
{

    private Transform     m_trans;
    private GameObject    m_Rotation_go;
    private UILabel       m_Recharging_lbl;

    private int           index;
    private float         time = 0;
    private string        m_Des = string.Empty;
    public override void InitRely()
    {
        m_Des = MultiLanguageUtil.ConvertLanguage("充值中");
        m_Rotation_go = GUtil.FindGameObjectInChildren("rotation", m_trans);
        m_Recharging_lbl = GUtil.FindGameObjectInChildren("RechargingLbl", m_trans).GetComponent<UILabel>();
        m_Recharging_lbl.text = m_Des;
    }

    void Awake()
    {
        // m_trans must be set before InitRely, because every child search runs under it.
        m_trans = transform;
        this.InitRely();
    }

    /// <summary>
    /// Replaces the base text and restarts both the dot cycle and its timer.
    /// </summary>
    public void Init(string deskey)
    {
        m_Des = deskey;
        m_Recharging_lbl.text = m_Des;
        time = 0;
        index = 0;
    }

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("ShowRotating", 0.0f, 0.01f);
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        if (time>0.5f)
        {
            // index counts the dots added. Starting from 0, four dots are appended before the
            // reset. The reset sets index to 0 and then increments it to 1, so each later cycle
            // appends three dots.
            if (index<4)
            {
                m_Recharging_lbl.text = m_Recharging_lbl.text+ ".";
            }
            else
            {
                index = 0;
                m_Recharging_lbl.text = m_Des;
            }
            index++;
            time = 0;
        }
    }

    void OnDestroy()
    {
    }

    void ShowRotating()
    {
        m_Rotation_go.transform.localEulerAngles += new Vector3(0f,0f,5);
    }
}
