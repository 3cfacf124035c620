using UnityEngine;

/// <summary>
/// The "ChoseLanguage" scene's step: no language screen exists, so the language stays
/// CommonUseConfig.m_Language and the login scene loads.
/// </summary>
public class ChoseLanguage : MonoBehaviour
{
    void Start()
    {
        Debug.Log("LoadLevel Login " + CommonUseConfig.m_Language);
        Application.LoadLevel("Login");
    }
}
