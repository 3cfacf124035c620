using UnityEngine;

/// <summary>
/// A reward box on a cell, in the cell's resource depth slot (+2).
/// </summary>
public class GlobalWarBox : MonoBehaviour
{
    public void SetData(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        transform.localPosition = pos2d;
        gameObject.GetComponent<UISprite>().depth = 300 + cellInfo.m_depthOffset * 4 + 2;
    }
}
