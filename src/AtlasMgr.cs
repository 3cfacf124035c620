using UnityEngine;

public class AtlasMgr
{
    /// <summary>
    /// Returns the atlas view at path, whose object carries the UIAtlas.
    /// </summary>
    public GameObject LoadAtlas(string path)
    {
        return Resources.Load<GameObject>(path);
    }
}
