/*
 * Shows debug text popups and runs typed debug commands. ProcessSecretCmd splits the input on
 * spaces and matches the first word. Most matched words build a text report and show it in a panel
 * instantiated from "ui/cmd/cmdShow". "syslog" opens a log panel instead. Any other word goes to
 * DebugCmdHandler, and a non-empty reply is shown the same way. Each shown panel gets a CmdUiMgr;
 * its Awake wires the label and close button before Init writes the text.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Msg;

class CmdUiMgr : MonoBehaviour
{
    private Transform m_Trans;

    private UILabel m_Des;
    private GameObject m_Close_Btn;

    /// <summary>
    /// Awake has to run before Init because InitRely fills m_Des. Unity calls Awake inside
    /// AddComponent on an active object, and ProcessSecretCmd relies on that by calling
    /// AddComponent and then Init.
    /// </summary>
    void Awake()
    {
        m_Trans = this.transform;

        InitRely();
    }


	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    /// <summary>
    /// Expects children named "Des", holding a UILabel, and "Close". A new UIEventTrigger is added
    /// on each call, so calling this twice registers ClickClose twice.
    /// </summary>
    public void InitRely()
    {
        m_Des = GUtil.FindGameObjectInChildren("Des", m_Trans).GetComponent<UILabel>();
        m_Close_Btn = GUtil.FindGameObjectInChildren("Close", m_Trans);
        UIEventTrigger uIEventTrigger = m_Close_Btn.AddComponent<UIEventTrigger>();
        EventDelegate eventDelegate = new EventDelegate(ClickClose);
        uIEventTrigger.onClick.Add(eventDelegate);
    
    }

    public void Init(string info)
    {
        m_Des.text = info;
    }

    /// <summary>
    /// Destroys the whole panel object, not just this component.
    /// </summary>
    public void ClickClose()
    {
        GameObject.Destroy(this.gameObject);
    }

    #region  商城

    /// <summary>
    /// Returns true when the command was handled here or by DebugCmdHandler. Returns false for null
    /// or empty input and for words neither side recognises.
    /// </summary>
    public static bool ProcessSecretCmd(string value)
    {
        if(string.IsNullOrEmpty(value))
        {
            return false;
        }

        string[] ss = value.Split(' ');
        if (ss.Length == 0)
        {
            return false;
        }

        // Joins the ToString of each product in IOSIAPManager.m_Products, one per line. An empty
        // product list shows an empty panel.
        if(ss[0] == "showproductid")
        {
            GameObject uiroot = GameObject.Find("UIRoot");
            GameObject cmdshow = UITools.InstantiateGameObject("ui/cmd/cmdShow", uiroot.transform, true, true);

            string al = string.Empty;
            List<StoreKitProduct> productlist = IOSIAPManager.m_Products;
            foreach(StoreKitProduct product in productlist)
            {
                al = al + product.ToString() + "\n";
              
            }
            CmdUiMgr cmdw = cmdshow.AddComponent<CmdUiMgr>();
            cmdw.Init(al);
            return true;
        }
        else if(ss[0] == "lingqutili")
        {
            // Server time, not device time, is used both for display and for the log line.
            long nowtimestamp = SingletonMgr.GetHeartBeatMgr().GetServerTime();
            DateTime nowtime = TimeUtil.ConvertTimeToDateTime(nowtimestamp);

            GameObject uiroot = GameObject.Find("UIRoot");
            GameObject cmdshow = UITools.InstantiateGameObject("ui/cmd/cmdShow", uiroot.transform, true, true);
            string timetxt = "Nowtime  " + nowtime + "    zhongwu  " + SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get12StrengthReward + "      wanshang  " + SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get18StrengthReward;
            CmdUiMgr cmdw = cmdshow.AddComponent<CmdUiMgr>();
            cmdw.Init(timetxt);

            // Besides showing the values, sends the player id, both reward fields and the time to
            // the server. They travel as a ClientLog serialized into a MemoryStream under
            // MSG_CS_LOG.
            Msg.ClientLog msg = new Msg.ClientLog();
            msg.Content = SingletonMgr.GetDataPool().PlayerInfo.Uid+"       12  " + SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get12StrengthReward + "      18  " + SingletonMgr.GetDataPool().m_taskDataMgr.TaskStateData.Get18StrengthReward + nowtime;
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            Msg.ClientLog.Serialize(ms, msg);
		    SingletonMgr.GetClient().SendMessage((int)Protocol.MessageID.MSG_CS_LOG, ms);

            return true;
        }
        else if(ss[0] == "showrechargetable")
        {
            GameObject uiroot = GameObject.Find("UIRoot");
            GameObject cmdshow = UITools.InstantiateGameObject("ui/cmd/cmdShow", uiroot.transform, true, true);

            string al = string.Empty;
            RechargeData[] rdlist = SingletonMgr.GetDataPool().GetRechargetDataList().ToArray();
            for(int i=0;i< rdlist.Length;i++)
            {
                al = al + rdlist[i].platProductId + "\n";
            }
            CmdUiMgr cmdw = cmdshow.AddComponent<CmdUiMgr>();
            cmdw.Init(al);

            return true;
        }
        else if(ss[0] == "showtransform")
        {
            // The target is named by the second word. With no second word or no match nothing is
            // shown, yet true is still returned, so the command never reaches DebugCmdHandler.
            if(ss.Length >= 2)
            {
                GameObject gobj = GameObject.Find(ss[1]);
                if(gobj != null)
                {
                    string wstr = "localpos " + gobj.transform.localPosition.ToString() + " localscale " + gobj.transform.localScale.ToString();
                    GameObject uiroot = GameObject.Find("UIRoot");
                    GameObject cmdshow = UITools.InstantiateGameObject("ui/cmd/cmdShow", uiroot.transform, true, true);
                    CmdUiMgr cmdw = cmdshow.AddComponent<CmdUiMgr>();
                    cmdw.Init(wstr);
                }
            }
            return true;
        }
        else if(ss[0] == "syslog")
        {
            GameObject uiroot = GameObject.Find("UIRoot");
            GameObject cmdshow = UITools.InstantiateGameObject("ui/build/logPanel", uiroot.transform, true, true);
            cmdshow.AddComponent<LogPanel>();
            return true;
        }

        // Only the first word is passed, with null as the second argument, so any further words
        // are dropped. A null result or an empty Ret falls through to return false.
        Msg.DebugCommand c = DebugCmdHandler._HandleCommand(ss[0], null);
        if(c != null && !string.IsNullOrEmpty(c.Ret))
        {
            GameObject uiroot = GameObject.Find("UIRoot");
            GameObject cmdshow = UITools.InstantiateGameObject("ui/cmd/cmdShow", uiroot.transform, true, true);
            CmdUiMgr cmdw = cmdshow.AddComponent<CmdUiMgr>();
            cmdw.Init(c.Ret);

            return true;
        }
        return false;
    }

    #endregion
}
