/*
 * Login-screen component. It names its object so LoginLogic can destroy it, and it forwards user
 * checks and SDK login callbacks.
 */
using UnityEngine;
class LoginUIManagerForSdk : MonoBehaviour
{
    public void Awake()
    {
        gameObject.name = "LoginUIManager";
    }

    public void CheckUser()
    {
        FrameUtil.GetSDKSpecialBase().CheckUser();
    }

    void SDKLoginCallback(string json)
    {
        Debug.LogWarning("Android to Unity   " + json);
        FrameUtil.GetSDKSpecialBase().SDKLoginCallback(json);
    }
}
