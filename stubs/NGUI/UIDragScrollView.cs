// Stand-in for NGUI's UIDragScrollView: marks an object whose drags move a scroll view; there are no drags here.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
}
