using UnityEngine;

/// <summary>
/// The message bar (ui/build/MsgUI) that the global war screen puts under the first UI root. Not
/// brought in yet: the global war screen only adds it.
/// </summary>
public class MsgUIManager : MonoBehaviour
{
}
