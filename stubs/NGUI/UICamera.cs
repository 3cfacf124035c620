// Stand-in for NGUI's UICamera: the UI event camera; m_canUse switches its input off.
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public bool m_canUse = true;
}
