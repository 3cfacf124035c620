/// <summary>
/// Callback receiving the main camera's rotation as a Quaternion.
/// </summary>
public delegate void OnMainCameraChange(UnityEngine.Quaternion rotation);
