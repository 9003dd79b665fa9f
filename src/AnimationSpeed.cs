/*
 * Sets the playback speed of every animation state on this object's Animation component to cf,
 * once, at Start.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class AnimationSpeed : MonoBehaviour
{
	public Animation anim;

	public float cf;

	public AnimationSpeed()
	{
		// A default of 1 leaves animations at their normal speed.
		this.cf = 1;
	}

	public virtual void Start()
	{
		anim = ((Animation)(GetComponent(typeof(Animation))));
		IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(anim);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is AnimationState))
			{
				// Entries that are not already AnimationState are coerced through the Boo runtime,
				// so the cast below handles each entry as a state.
				current = RuntimeServices.Coerce(current, typeof(AnimationState));
			}
			AnimationState state = (AnimationState)current;
			state.speed = cf;
			UnityRuntimeServices.Update(enumerator, state);
		}
	}

	public virtual void Main()
	{
	}
}
