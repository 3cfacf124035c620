using UnityEngine;

/// <summary>
/// A ground picture that covers several cells, drawn once on its centre cell just above the ground.
/// </summary>
public class GlobalWarEarth : MonoBehaviour
{
    public void SetData(string texture, GlobalWarCell cellInfo)
    {
        UISprite earthSprite = gameObject.GetComponent<UISprite>();
        transform.localPosition = cellInfo.m_pos2d;
        earthSprite.spriteName = texture;
        earthSprite.MakePixelPerfect();
        earthSprite.depth = cellInfo.GetComponent<UISprite>().depth + 1;
    }
}
