/*
 * Opens the operating-activity UI once per manager, when no forced guide is running, and fetches
 * textures by name. Callers register delegates under a name, the load manager reports back through
 * LoadTextureCallback, and every delegate stored for that name receives the texture. Helpers split
 * URLs and create or delete cached files under the persistent Operating folder.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class OperationgActivityManager : MonoBehaviour
{
    // 获取活动数据的委托.
    public delegate void GetOperatingDataCallback(List<OperatingActivityData> data);
    public delegate void GetTextureCallback(Texture t);
    /// <summary>
    /// One multicast delegate per texture name; entries stay until RemoveDele or Clean removes
    /// them.
    /// </summary>
    private Dictionary<string, GetTextureCallback> m_DeleDic = new Dictionary<string, GetTextureCallback>();
    private string DataPath { get { return Application.persistentDataPath + "/Operating/"; } }
    private bool IsShow = false;

    public void Clean()
    {
        m_DeleDic.Clear();
    }

    public void Init()
    {  
        // IsShow makes this a one-time open, but it is not set while a forced guide blocks it, so
        // a later call can still open the panel.
        if(!IsShow && !SingletonMgr.GetNewMemberTriggerGuideManager().IsOnForceTiggerGuide() && !SingletonMgr.GetNewMemberGuideManager().IsOnForceGuide())
        {
            IsShow = true;
            SingletonMgr.GetJumpTo().ActivateUI(EUIType.enOperatingActivity, null);
        }
    }
    
    public void UnInit()
    {
    }

    public void GetTexture(string url, string name, GetTextureCallback aDele, MonoBehaviour mono)
    {
        string path = string.Empty;
        if (!m_DeleDic.ContainsKey(name))
        {
            m_DeleDic.Add(name,aDele);
        }
        else
        {
            // A second request for the same name adds its callback, so one load result reaches
            // both callers.
            m_DeleDic[name] += aDele;
        }
        path = url;
        SingletonMgr.GetLoadManager().GetTexture(name, path,LoadTextureCallback,mono);
    }

    void LoadTextureCallback(System.Object value)
    {
        LoadData data = value as LoadData;

        if(m_DeleDic.ContainsKey(data.Name))
        {
            m_DeleDic[data.Name].Invoke(data.www.texture);
        }
    }

    #region Texture资源相关操作
    /// <summary>
    /// name is appended straight to path, so path must end with a separator; lenth bytes from the
    /// start of info are written.
    /// </summary>
    public void CreateFile(string path, string name, byte[] info, int lenth)
    {
        string filePath = path;
        Stream sw;
        FileInfo t = new FileInfo(filePath);
        if (!t.Exists)
        {
            Directory.CreateDirectory(filePath);
        }
        filePath += name;
        FileInfo ft = new FileInfo(filePath);
        sw = ft.Create();
        sw.Write(info, 0, lenth);
        sw.Close();
        sw.Dispose();
    }

    // 检查本地是否已有该资源.
    bool CheckLocalResource(string name, string url)
    {
        string urlNew = url + name;
        FileInfo fileInfo = new FileInfo(urlNew);

        if (fileInfo.Exists)
        {
            return true;
        }
        return false;
    }

    public void DestroyTexture(string name)
    {
        if (CheckLocalResource(name, DataPath))
        {
            string fileName = DataPath + name;
            FileInfo fileInfo = new FileInfo(fileName);
            fileInfo.Delete();
        }
    }
    #endregion

    public void SubUrl(string url,out string newurl,out string name)
    {
        newurl = string.Empty;
        name = string.Empty;
        // For example, a/b/c.png splits into a, b and c.png, so name becomes c.png and newurl
        // becomes a/b/; a URL with no / gives an empty newurl.
        string[] urlList = url.Split('/');
        name = urlList[urlList.Length -1];
        for(int i = 0;i < urlList.Length;i++)
        {
            if(i != urlList.Length -1)
            {
                newurl += urlList[i] + "/";
            }
        }
        newurl.Trim();
    }
    // 移除该名字的委托.
    public void RemoveDele(string name)
    {
        if (m_DeleDic.ContainsKey(name))
        {
            m_DeleDic.Remove(name);
        }
    }
}
