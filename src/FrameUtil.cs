using Tuner.Resource;
using UnityEngine;

/// <summary>
/// The frame's own helpers, usable before SingletonMgr exists. DownloadAsset puts this on
/// "frameUtilGo", which lives across scenes and carries the HTTP, resource and SDK objects that
/// the static getters create on first use.
/// </summary>
public class FrameUtil : MonoBehaviour
{
    public static GetServerDataPojo m_getServerDataPojo;

    private static FrameUtil s_instance;
    private static SDKSpecialBase s_sdkSpecialBase;
    private static HttpsClientPost s_httpsPost;
    private static HttpPost s_httpPost;
    private static ResRoot s_resRoot;
    private static TransferLoadingMgr s_transferLoadingMgr = new TransferLoadingMgr();
    private static AtlasMgr s_atlasMgr = new AtlasMgr();
    private static QuitHandler s_quitHandler = new QuitHandler();

    void Awake()
    {
        s_instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private static GameObject GetFrameGo()
    {
        if (s_instance == null)
        {
            new GameObject("frameUtilGo").AddComponent<FrameUtil>();
        }
        return s_instance.gameObject;
    }

    public static SDKSpecialBase GetSDKSpecialBase()
    {
        if (s_sdkSpecialBase == null)
        {
            s_sdkSpecialBase = SDKSpecialBase.AddSDKSpecialGo(GetFrameGo());
            s_sdkSpecialBase.RegisterLogCallback(LogPanel.HandleLog);
        }
        return s_sdkSpecialBase;
    }

    public static HttpsClientPost GetHttpsPost()
    {
        if (s_httpsPost == null)
        {
            s_httpsPost = GetFrameGo().AddComponent<HttpsClientPost>();
            s_httpsPost.Init();
        }
        return s_httpsPost;
    }

    public static HttpPost GetHttpPost()
    {
        if (s_httpPost == null)
        {
            s_httpPost = GetFrameGo().AddComponent<HttpPost>();
        }
        return s_httpPost;
    }

    public static ResRoot GetResRoot()
    {
        if (s_resRoot == null)
        {
            s_resRoot = GetFrameGo().AddComponent<ResRoot>();
        }
        return s_resRoot;
    }

    public static TransferLoadingMgr GetTransferLoadingMgr()
    {
        return s_transferLoadingMgr;
    }

    public static AtlasMgr GetAtlasMgr()
    {
        return s_atlasMgr;
    }

    public static QuitHandler GetQuitHandler()
    {
        return s_quitHandler;
    }

    public static bool IsEditor()
    {
        return Application.platform == RuntimePlatform.WindowsEditor;
    }

    /// <summary>
    /// The folder the downloaded resource package and the dictionary zip are unpacked into.
    /// </summary>
    public static string GetUnzipDir()
    {
        return Application.persistentDataPath + "/res";
    }

    /// <summary>
    /// Depth-first search of everything below parent, inactive objects included; null when absent.
    /// </summary>
    public static GameObject FindGameObjectInChildren(string name, Transform parent)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            Transform child = parent.GetChild(i);
            if (child.name == name)
            {
                return child.gameObject;
            }
            GameObject found = FindGameObjectInChildren(name, child);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// Instantiates the view at path under parent, keeping the view's name. resetPosition puts it
    /// at the parent's origin and resetScale at scale 1, instead of keeping its world placement.
    /// </summary>
    public static GameObject _InstantiateGameObject(string path, Transform parent, bool resetPosition, bool resetScale)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            Debug.LogError("_InstantiateGameObject no view " + path);
            return null;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        go.name = prefab.name;
        go.transform.parent = parent;
        if (resetPosition)
        {
            go.transform.localPosition = Vector3.zero;
        }
        if (resetScale)
        {
            go.transform.localScale = Vector3.one;
        }
        return go;
    }

    public static Transform GetUIRoot()
    {
        GameObject uiRoot = GameObject.Find("UIRoot");
        return uiRoot == null ? null : uiRoot.transform;
    }

    /// <summary>
    /// A message with one button under UIRoot; the callback runs when it is confirmed.
    /// </summary>
    public static void PopReminderUnderUIRoot(string text, ClosePopCallBack callback)
    {
        GameObject go = _InstantiateGameObject("ui/frame/PopReminder", GetUIRoot(), true, true);
        go.AddComponent<PopWindow>().Init(text, delegate (object value)
        {
            if (callback != null)
            {
                callback();
            }
        }, null, null, string.Empty, string.Empty);
    }

    public static void PopWindow(Transform parent, string text, PopWindow.CallYes callYes, PopWindow.CallNo callNo)
    {
        GameObject go = _InstantiateGameObject("ui/frame/PopWindow", parent, true, true);
        go.AddComponent<PopWindow>().Init(text, callYes, callNo, null, string.Empty, string.Empty);
    }

    /// <summary>
    /// Shows the lines, one per row, under UIRoot; the prompt closes itself after 2 seconds.
    /// </summary>
    public static void PopPrompt(string[] lines)
    {
        GameObject go = _InstantiateGameObject("ui/frame/PopPrompt", GetUIRoot(), true, true);
        FindGameObjectInChildren("content", go.transform).GetComponent<UILabel>().text = string.Join("\n", lines);
        Destroy(go, 2f);
    }

    /// <summary>
    /// Puts the backdrop ("dibanPanel") under the camera once; it fills what the screens leave
    /// uncovered.
    /// </summary>
    public static void AddDiBan(Camera camera)
    {
        if (camera.transform.Find("dibanPanel") != null)
        {
            return;
        }
        GameObject diBan = new GameObject("dibanPanel");
        diBan.transform.parent = camera.transform;
        diBan.transform.localPosition = Vector3.zero;
        diBan.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Lets the camera draw over the whole screen.
    /// </summary>
    public static void AdjustmentCamera(Camera camera)
    {
        camera.rect = new Rect(0f, 0f, 1f, 1f);
    }
}
