// Stand-in for NGUI's UIAnchor: keeps its object at a side of a container widget or the screen; all live anchors are in m_anchorList.
using System.Collections.Generic;
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public static List<UIAnchor> m_anchorList = new List<UIAnchor>();

    public GameObject container;
    public Side side = Side.Center;
    public Vector2 pixelOffset = Vector2.zero;

    void Awake()
    {
        m_anchorList.Add(this);
    }

    void OnDestroy()
    {
        m_anchorList.Remove(this);
    }

    /// <summary>
    /// Without a container widget the screen, centred on the UI root, is the area.
    /// </summary>
    public void Update()
    {
        UIWidget widget = container != null ? container.GetComponent<UIWidget>() : null;
        float w = widget != null ? widget.width : Screen.width;
        float h = widget != null ? widget.height : Screen.height;
        float x = 0f;
        float y = 0f;
        if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft)
        {
            x = -w * 0.5f;
        }
        else if (side == Side.BottomRight || side == Side.Right || side == Side.TopRight)
        {
            x = w * 0.5f;
        }
        if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight)
        {
            y = h * 0.5f;
        }
        else if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight)
        {
            y = -h * 0.5f;
        }
        Vector3 point = new Vector3(x + pixelOffset.x, y + pixelOffset.y, transform.localPosition.z);
        if (widget != null)
        {
            transform.position = widget.transform.TransformPoint(point);
        }
        else
        {
            transform.localPosition = point;
        }
    }
}
