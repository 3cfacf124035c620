using System.Collections;
using UnityEngine;

/// <summary>
/// Loads textures by address on the asking MonoBehaviour and hands each finished request on.
/// </summary>
public class LoadManager
{
    public delegate void LoadCallback(object value);

    public void GetTexture(string name, string path, LoadCallback callback, MonoBehaviour mono)
    {
        mono.StartCoroutine(Load(name, path, callback));
    }

    IEnumerator Load(string name, string path, LoadCallback callback)
    {
        WWW www = new WWW(path);
        yield return www;
        if (string.IsNullOrEmpty(www.error))
        {
            callback(new LoadData { Name = name, www = www });
        }
        else
        {
            Debug.LogError("LoadManager GetTexture " + path + " " + www.error);
        }
    }
}
