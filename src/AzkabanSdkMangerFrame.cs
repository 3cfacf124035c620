using UnityEngine;

/// <summary>
/// The object that the Azkaban channel SDK sends its messages to.
/// </summary>
public class AzkabanSdkMangerFrame : MonoBehaviour
{
}
