using UnityEngine;

/// <summary>
/// The spirit animal summon screen. Not brought in yet: only the component that JumpTo adds to the
/// ui/SpiritAnimal/SpiritAnimalSummonUI view; the view is the root object alone.
/// </summary>
public class SpiritAnimalSummonUI : MonoBehaviour, IJumper
{
    public void CallWhenJump()
    {
        Destroy(gameObject);
    }
}
