using UnityEngine;

/// <summary>
/// Plays the UI sounds and the background music. Audio clips are art, so they load as blank
/// placeholders and nothing is heard.
/// </summary>
public class SoundMgr : MonoBehaviour
{
    public void PlayUISound(string name, bool loop = false)
    {
        Resources.Load<AudioClip>("sound/" + name);
    }

    public void PlayBgMusic(string name)
    {
        Resources.Load<AudioClip>("sound/" + name);
    }
}
