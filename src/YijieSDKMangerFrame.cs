using UnityEngine;

/// <summary>
/// The object that the Yijie channel SDK sends its messages to.
/// </summary>
public class YijieSDKMangerFrame : MonoBehaviour
{
}
