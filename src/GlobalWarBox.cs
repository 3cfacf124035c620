using UnityEngine;

/// <summary>
/// A reward box on a cell, in the cell's resource depth slot (+2).
/// </summary>
public class GlobalWarBox : MonoBehaviour
{
    private int m_pointId;

    public void SetData(Vector3 pos2d, GlobalWarCell cellInfo)
    {
        m_pointId = cellInfo.GetCellId();
        transform.localPosition = pos2d;
        gameObject.GetComponent<UISprite>().depth = 300 + cellInfo.m_depthOffset * 4 + 2;
    }

    public int GetPointID()
    {
        return m_pointId;
    }

    /// <summary>
    /// Plays the box's opening tween when an army reaches it.
    /// </summary>
    public void SetTween()
    {
        UITweener tween = GetComponent<UITweener>();
        if (tween != null)
        {
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }
}
