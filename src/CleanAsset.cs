using System;
using System.IO;
using UnityEngine;

/// <summary>
/// Clears the files left in persistentDataPath (old resource zips and the like) when it is added,
/// then removes its object. The unpacked package folder stays, and so does the zip of the current
/// resource version, so that its download resumes.
/// </summary>
public class CleanAsset : MonoBehaviour
{
    void Awake()
    {
        CleanAllPersistentFile();
        Destroy(gameObject);
    }

    public static void CleanAllPersistentFile()
    {
        string keep = null;
        if (FrameUtil.m_getServerDataPojo != null && FrameUtil.m_getServerDataPojo.clientVersionInfo != null)
        {
            keep = Path.GetFileName(FrameUtil.m_getServerDataPojo.clientVersionInfo.gameResUrl);
        }
        foreach (string file in Directory.GetFiles(Application.persistentDataPath))
        {
            if (Path.GetFileName(file) == keep)
            {
                continue;
            }
            try
            {
                File.Delete(file);
            }
            catch (Exception e)
            {
                Debug.LogError("CleanAllPersistentFile " + file + " " + e.Message);
            }
        }
    }
}
