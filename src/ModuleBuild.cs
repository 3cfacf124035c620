using UnityEngine;

/// <summary>
/// The city module: the camera that looks at the city, placed as GameConfig frames the city, with
/// the one- and two-finger controls the city scene holds on it (its bounds box the city's ground).
/// BuildMainUI turns the camera off while a screen covers the city.
/// </summary>
public class ModuleBuild
{
    public Camera m_mainCamera;

    public void Init(Transform sceneRoot)
    {
        GameObject cameraGo = new GameObject("BuildMainCamera");
        cameraGo.transform.parent = sceneRoot;
        cameraGo.transform.position = GameConfig.m_buildMainCameraPos;
        cameraGo.transform.eulerAngles = GameConfig.m_buildMainCameraEuler;
        m_mainCamera = cameraGo.AddComponent<Camera>();
        cameraGo.AddComponent<PerspCameraOneFinger>();
        cameraGo.AddComponent<PerspCameraTwoFinger>().InitCameraBounds(new CameraBounds(400f, 850f, 300f, 600f, 500f, 900f));
    }
}
