// Stand-in for NGUI's UIDrawCall: nothing is drawn here, so widgets never get one; it holds a render queue.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public int renderQueue = 3000;
}
