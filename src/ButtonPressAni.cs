/*
 * Adds an Animation component at start with press and release clips. OnPress plays buttonPress
 * when isPressed is true and buttonUnpress when it is false, and the null checks skip playback if
 * no component was added.
 */
using UnityEngine;

class ButtonPressAni : MonoBehaviour
{
	private Animation m_animation;
	void Start () 
	{
		m_animation = gameObject.AddComponent<Animation>() as Animation;
		AnimationClip clip = ResourcesWrapper.Load("animation/buttonPress") as AnimationClip;
		AnimationClip clip2 = ResourcesWrapper.Load("animation/buttonUnpress") as AnimationClip;
		if(m_animation != null)
		{   
			m_animation.AddClip(clip,"buttonPress");
			m_animation.AddClip(clip2,"buttonUnpress");
		}
	}
	
	
	void Update () {
	
	}
	void OnPress(bool isPressed)
	{
		if(isPressed)
		{
			if(m_animation != null)
				m_animation.Play("buttonPress");
		}
		else{
			if(m_animation!=null)
			  m_animation.Play("buttonUnpress");
		}
	}
}
