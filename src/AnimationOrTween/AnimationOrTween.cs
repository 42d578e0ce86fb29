using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// Direction of the tween is used to determine the forward, backward, or noop state of a tween.
	/// </summary>

	public enum Direction
	{
		/// <summary>
		/// Values are signed so Reverse and Forward negate each other, and Toggle is the zero
		/// default.
		/// </summary>
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Animations have the ability to enable or disable renderers when animations start playing.
	/// </summary>

	public enum EnableCondition
	{
		DoNothing = 0,
		EnableThenPlay = 1,
	}

	/// <summary>
	/// Animations have the ability to disable objects that have been hidden, reducing the resource usage.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// These signs mirror Direction: -1 goes with Reverse, 1 with Forward.
		/// </summary>
		DisableAfterReverse = -1,
		DoNotDisable = 0,
		DisableAfterForward = 1,
	}
}
