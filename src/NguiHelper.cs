/*
 * Holds the button click sound name in a static field, so code can reassign it.
 */
using UnityEngine;


public class NguiHelper
{
    public static string m_uiSound_btnClick = "genii_dialrolling";
}
