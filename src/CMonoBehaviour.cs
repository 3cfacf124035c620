using UnityEngine;

/// <summary>
/// Base of the game's screens and list items: InitRely binds the view's objects, ShowAnimation
/// slides an item in.
/// </summary>
public class CMonoBehaviour : MonoBehaviour
{
    /// <summary>
    /// Looks up and binds the objects of the view; each screen overrides it.
    /// </summary>
    public virtual void InitRely()
    {
    }

    /// <summary>
    /// Slides the item 280 to the left while fading it in, item index starting 0.1 s after the
    /// one before it (the caller first shifts it 280 to the right).
    /// </summary>
    public virtual void ShowAnimation(int index)
    {
        TweenPosition tp = UITools.AddTweenPositionCompent(gameObject, transform.localPosition, transform.localPosition - new Vector3(280, 0), 0.2f, UITweener.Style.Once);
        tp.delay = (index + 1) * 0.1f;
        tp.SetOnFinished(delegate () { Destroy(tp); });

        TweenAlpha ta = UITools.AddTweenAlphaCompent(gameObject, 0.2f, 1f, 0.2f, UITweener.Style.Once);
        ta.delay = (index + 1) * 0.1f;
        ta.SetOnFinished(delegate () { Destroy(ta); });
    }
}
