// Stand-in for NGUI's UIInput: holds the typed value and shows it on its label.
using UnityEngine;

public class UIInput : MonoBehaviour
{
    public UILabel label;

    private string m_value = "";

    public string value
    {
        get { return m_value; }
        set
        {
            m_value = value ?? "";
            if (label == null)
            {
                label = GetComponentInChildren<UILabel>();
            }
            if (label != null)
            {
                label.text = m_value;
            }
        }
    }
}
