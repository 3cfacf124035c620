using System;
using UnityEngine;

/// <summary>
/// Gives the package's channel id, CommonUseConfig.m_Channel, to the callback.
/// </summary>
public class ChannelLoader : MonoBehaviour
{
    public void GetChannel(Action<string> callback)
    {
        callback(CommonUseConfig.m_Channel);
    }
}
