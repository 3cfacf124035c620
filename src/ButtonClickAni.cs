/*
 * Adds an Animation component at start with the clip from animation/buttonClick, and plays that
 * clip whenever the object receives OnClick.
 */
using UnityEngine;

class ButtonClickAni : MonoBehaviour
{
	private Animation m_animation;
	void Start () 
	{
		m_animation = gameObject.AddComponent<Animation>() as Animation;
		AnimationClip clip = ResourcesWrapper.Load("animation/buttonClick") as AnimationClip;
		m_animation.AddClip(clip,"buttonClick");
	}
	
	
	void Update () {
	
	}
	void OnClick()
	{
		m_animation.Play("buttonClick");
	}
}
