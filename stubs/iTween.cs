// Stand-in for the iTween tweening plug-in, which can't be had here: only what Shop calls, written
// from its calls. FadeTo and MoveTo put this component on the target, which brings the alpha of the
// target's Image ("a"), or the x and y of its position, to the values given over "time", easing out.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo }

	Hashtable args;
	Image image;
	Color fromColor;
	Vector3 fromPosition;
	float elapsed;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void FadeTo(GameObject target, Hashtable args)
	{
		Launch(target, args);
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args);
	}

	static void Launch(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.image = target.GetComponent<Image>();
		tween.fromColor = tween.image != null ? tween.image.color : new Color();
		tween.fromPosition = target.transform.position;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		float t = Math.Min(elapsed / Value("time", 1), 1);
		float ease = t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);

		if (image != null && args.ContainsKey("a"))
		{
			image.color = new Color(fromColor.r, fromColor.g, fromColor.b, fromColor.a + (Value("a", 0) - fromColor.a) * ease);
		}
		if (args.ContainsKey("x") || args.ContainsKey("y"))
		{
			Vector3 position = transform.position;
			position.x = fromPosition.x + (Value("x", fromPosition.x) - fromPosition.x) * ease;
			position.y = fromPosition.y + (Value("y", fromPosition.y) - fromPosition.y) * ease;
			transform.position = position;
		}

		if (t >= 1)
		{
			enabled = false;
		}
	}

	float Value(string key, float otherwise)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}
}
