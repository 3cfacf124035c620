using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The leader details screen. Not brought in yet: only the entry that the main city's code opens it
/// by; its view is the root object alone.
/// </summary>
public class LeaderUIManager : MonoBehaviour, IJumper
{
    public enum LeaderUIType
    {
        enDetails,
    }

    public void Init(int curIndex, List<Msg.LeaderInfo> leaders, LeaderUIType uiType)
    {
    }

    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
