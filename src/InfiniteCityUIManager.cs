using UnityEngine;

/// <summary>
/// The infinite city screen. Not brought in yet: only the entry that JumpTo opens it by; its view
/// is the root object alone.
/// </summary>
public class InfiniteCityUIManager : MonoBehaviour, IJumper
{
    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
