// Stand-in for NGUI's UIAtlas: an atlas component that sprites point at; it has no images here.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
