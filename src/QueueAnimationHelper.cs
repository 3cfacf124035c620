/*
 * Each time the object is enabled, plays the first animation clip at once and queues a crossfade
 * into the second, lasting m_crossFadeSpan seconds.
 */
using UnityEngine;

public class QueueAnimationHelper : MonoBehaviour {

    public string m_firstAnima;
    public string m_secondAnima;

  
    private float  m_firstTimer;



    public float m_crossFadeSpan = 1.0f;

    void Awake() {

    }

    void OnEnable()
    {
        Animation baseAnima = this.gameObject.GetComponent<Animation>();

        // Only null names are rejected, so empty clip names still reach the Animation calls.
        if (baseAnima != null && m_firstAnima != null && m_secondAnima != null)
        {            
            baseAnima.PlayQueued(m_firstAnima, QueueMode.PlayNow);
            // CompleteOthers makes the crossfade wait until the first clip has finished.
            baseAnima.CrossFadeQueued(m_secondAnima, m_crossFadeSpan, QueueMode.CompleteOthers);
        }        
    }


    void Start() {

    }

    void Update() {

    }
}
