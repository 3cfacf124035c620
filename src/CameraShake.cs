/*
 * Shakes the object along z around its starting position in decaying swings, then removes itself.
 * Init splits the total time over the swings and starts the first one. Each Update moves out for
 * half a swing and back for the other half, and SetShakeData then sets up the next swing.
 */
using UnityEngine;
public class CameraShake : MonoBehaviour
{
    private float m_totalTime = 0f;
    private Vector3 m_beginPos = Vector3.zero;
    private Vector3 m_endPos = Vector3.zero;
    private float m_shakeZ = 0f;
    private int shakeCount = 3;
    private float m_accTime = 0f;
    private bool m_isEnd = false;
    private Vector3 m_origionPos = Vector3.zero;
    private void Start()
    {
    }
    private void Update()
    {
        m_accTime += Time.deltaTime;
        if (!m_isEnd) {
            float moveTime = m_totalTime / 2;
            if (m_accTime < moveTime) {
                float rate = m_accTime / moveTime;
                Vector3 pos = Vector3.Lerp(m_beginPos, m_endPos, rate);
                gameObject.ChangePos(pos);
            } else {
                float rate = (m_accTime - moveTime) / moveTime;
                if (rate >= 1f) {
                    m_isEnd = true;
                }
                // Lerp clamps rates above 1, so the last frame of a swing lands back on the start
                // position.
                Vector3 pos = Vector3.Lerp(m_endPos, m_beginPos, rate);
                gameObject.ChangePos(pos);
            }
        } else {
            SetShakeData();
        }
    }
    private void SetShakeData()
    {
        // Init also calls this, so with shakeCount 3 it runs three swings in all: count 2, 1, 0, then
        // -1 ends.
        shakeCount--;
        if (shakeCount >= 0) {
            m_endPos = m_beginPos;
            m_endPos.z = m_endPos.z + m_shakeZ;
            m_accTime = 0f;
            m_isEnd = false;
            // Each swing halves and flips the offset; for example, shakeZ 2 gives offsets of +2,
            // -1 and +0.5, each swing lasting totalTime/3.
            m_shakeZ = m_shakeZ / 2;
            m_shakeZ = -m_shakeZ;
        } else {
            Destroy(this);
        }
    }
    public void Init(float totalTime, float shakeZ)
    {
        m_origionPos = gameObject.transform.position;
        m_totalTime = totalTime / shakeCount;
        m_beginPos = gameObject.transform.position;
        m_shakeZ = shakeZ;
        SetShakeData();
    }
    /// <summary>
    /// Restores the position recorded at Init and stops the shake.
    /// </summary>
    public void ForceEnd()
    {
        transform.ChangePos(m_origionPos);
        Destroy(this);
    }
}
