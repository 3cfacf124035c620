using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One claimable condition of an event panel; OperatingActivityUIMgr sends its claim and hands it
/// the rewards of the reply, which it shows.
/// </summary>
public class ConditionActivityItem : MonoBehaviour
{
    public void GetCallback(List<IconData> iconData)
    {
        if (iconData != null)
        {
            SingletonMgr.GetPop().PopGetAwards(0, 0, 0, iconData);
        }
    }
}
