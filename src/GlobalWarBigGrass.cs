using UnityEngine;

/// <summary>
/// A grass picture that covers several cells, drawn once on its centre cell just above the ground.
/// </summary>
public class GlobalWarBigGrass : MonoBehaviour
{
    public void SetData(string texture, Vector3 pos2d, int depth, Vector2ixy logicPos)
    {
        UISprite grassSprite = gameObject.GetComponent<UISprite>();
        name = "grass" + logicPos.m_x + "_" + logicPos.m_y;
        transform.localPosition = pos2d;
        grassSprite.spriteName = texture;
        grassSprite.MakePixelPerfect();
        grassSprite.depth = depth + 1;
    }
}
