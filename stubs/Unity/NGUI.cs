// Stand-in for NGUI, the interface kit: panels, sprites, labels and TweenScale, with only what the scripts use.
using System;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
	public string spriteName;
}

public class UILabel : MonoBehaviour
{
	public string text;
}

// Scales its object from from to to over duration along animationCurve, then disables itself;
// enabling it again plays it again.
public class TweenScale : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to = new Vector3(1f, 1f, 1f);
	public float duration = 1f;
	public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 1f), new Keyframe(1f, 1f, 1f, 0f));
	float elapsed;

	public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
	{
		TweenScale tween = go.GetComponent<TweenScale>() ?? go.AddComponent<TweenScale>();
		tween.from = go.transform.localScale;
		tween.to = scale;
		tween.duration = duration;
		tween.elapsed = 0f;
		tween.enabled = true;
		return tween;
	}

	// Update is called once per frame
	void Update ()
	{
		elapsed += Player.deltaTime;
		float t = Math.Min(elapsed / duration, 1f), v = animationCurve.Evaluate(t);
		gameObject.transform.localScale = new Vector3(from.x + (to.x - from.x) * v, from.y + (to.y - from.y) * v, from.z + (to.z - from.z) * v);
		if (t >= 1f)
		{
			enabled = false;
			elapsed = 0f;
		}
	}
}
