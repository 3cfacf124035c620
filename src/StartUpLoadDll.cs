/*
 * Loads an assembly from raw bytes fetched through WWW, looks up the type StartupSceneLoader in
 * it, and adds that type as a component to the GameObject named startUpLoader.
 */
using System.Collections;
using UnityEngine;

public class StartUpLoadDll : MonoBehaviour
{
    private string DLL_URL = @"file://F:\OtakuSvnTrunk\Client\Tools\compileUnityLogicDll\compileUnityLogicDll\gameLogic.dllxxx";

    void Start()
    {
        // The coroutine is started by name, so this string must match the method name exactly.
        StartCoroutine("loadDllScript");
    }

    IEnumerator loadDllScript()
    {
        WWW www = new WWW(DLL_URL);
        yield return www;

        byte[] data = www.bytes;
        System.Reflection.Assembly asm = System.Reflection.Assembly.Load(data);

        System.Type script1 = asm.GetType("StartupSceneLoader");

        // GameObject.Find returns only active objects.
        GameObject obj = GameObject.Find("startUpLoader");
        obj.AddComponent(script1);          
    }
}
