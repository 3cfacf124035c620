/*
 * Pairs a texture url with a MonoBehaviour; both are auto-properties that stay null until set.
 */
using UnityEngine;

public class LoadTextureData
{
    public LoadTextureData() { }
    public string url
    {
        get;
        set;
    }

    public MonoBehaviour mono
    {
        get;
        set;
    }
}
