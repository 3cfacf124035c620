using UnityEngine;

/// <summary>
/// Base of SDKManager, the object that channel SDK messages are sent to by name.
/// </summary>
public class SdkMangerFrame : MonoBehaviour
{
}
