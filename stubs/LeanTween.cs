// Stand-in for LeanTween: the tweens that src/ starts, moved frame by frame on a plain
// (linear) curve, calling onComplete when they end.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { easeOutBack, easeInBack, easeInOutQuad }

public class LTDescr
{
	internal GameObject obj;
	internal Action<float> apply;
	internal float from, to, time, elapsed;
	internal bool pingPong;
	internal Action onComplete;

	/// <summary>
	/// The ease is ignored here, so every tween runs linearly; LeanTween applies the chosen curve.
	/// </summary>
	public LTDescr setEase (LeanTweenType ease)
	{
		return this;
	}

	public LTDescr setLoopPingPong ()
	{
		pingPong = true;
		return this;
	}

	public LTDescr setOnComplete (Action onComplete)
	{
		this.onComplete = onComplete;
		return this;
	}
}

public static class LeanTween
{
	internal static readonly List<LTDescr> tweens = new List<LTDescr> ();

	public static LTDescr moveLocalY (GameObject obj, float to, float time)
	{
		Transform t = obj.transform;
		return start (obj, t.localPosition.y, to, time, y => t.localPosition = new Vector3 (t.localPosition.x, y, t.localPosition.z));
	}

	public static LTDescr rotateZ (GameObject obj, float to, float time)
	{
		Transform t = obj.transform;
		return start (obj, t.localEulerAngles.z, to, time, z => t.localEulerAngles = new Vector3 (t.localEulerAngles.x, t.localEulerAngles.y, z));
	}

	public static LTDescr delayedCall (float time, Action callback)
	{
		return start (null, 0, 0, time, v => { }).setOnComplete (callback);
	}

	public static bool isTweening (GameObject obj)
	{
		return tweens.Exists (d => d.obj == obj);
	}

	private static LTDescr start (GameObject obj, float from, float to, float time, Action<float> apply)
	{
		LTDescr d = new LTDescr { obj = obj, from = from, to = to, time = time, apply = apply };
		tweens.Add (d);
		return d;
	}

	internal static void update (float dt)
	{
		foreach (LTDescr d in tweens.ToArray ()) {
			d.elapsed = Math.Min (d.elapsed + dt, d.time);
			d.apply (d.from + (d.to - d.from) * d.elapsed / d.time);
			if (d.elapsed < d.time)
				continue;
			if (d.pingPong) {
				// Swings back to where it began, and on again.
				float back = d.from;
				d.from = d.to;
				d.to = back;
				d.elapsed = 0;
			} else {
				tweens.Remove (d);
				if (d.onComplete != null)
					d.onComplete ();
			}
		}
	}
}
