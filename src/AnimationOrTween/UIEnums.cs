namespace AnimationOrTween
{
	/// <summary>
	/// The direction that the tweenable action may need to take.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Reverse and Forward are -1 and 1, so negating a direction flips it, while Toggle stays
		/// 0.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// The condition that must be met in order for the tweening action to take place.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// The condition that must be met in order for the tweener to disable the game object.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// The signs mirror Direction: -1 disables after reverse and 1 after forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
