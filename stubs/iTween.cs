// Stand-in for the iTween tweening library (not iTween's code): a small working replacement of the
// calls the game's scripts make. Each tween is a component on its target that runs over game time
// on the engine's frames after its delay; a time of 0 applies at once, and keys it does not know are
// ignored.
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeInExpo, easeOutSine, spring }

	public enum LoopType { none }

	enum Kind { Move, Rotate, Fade, Punch, Scale }

	Kind kind;
	Vector3 from, to;
	float time, elapsed;
	EaseType ease;

	/// <summary>
	/// Pairs of key and value; keys are matched whatever their case.
	/// </summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		Begin (target, Kind.Move, p, Axes (args, p), args);
	}

	/// <summary>
	/// Puts the target at the given place and moves it back to where it was.
	/// </summary>
	public static void MoveFrom (GameObject target, Hashtable args)
	{
		Vector3 p = target.transform.position;
		Vector3 start = Axes (args, p);
		target.transform.position = start;
		Begin (target, Kind.Move, start, p, args);
	}

	/// <summary>
	/// Turns the target by the given number of whole turns about each axis.
	/// </summary>
	public static void RotateBy (GameObject target, Hashtable args)
	{
		Vector3 e = target.transform.rotation.eulerAngles;
		Begin (target, Kind.Rotate, e, e + Axes (args, Vector3.zero) * 360, args);
	}

	public static void FadeTo (GameObject target, Hashtable args)
	{
		Begin (target, Kind.Fade, new Vector3 (Alpha (target), 0, 0), new Vector3 (Number (args, "alpha", 0), 0, 0), args);
	}

	public static void FadeTo (GameObject target, float alpha, float time)
	{
		FadeTo (target, Hash ("alpha", alpha, "time", time));
	}

	/// <summary>
	/// Swells the scale by the given amounts and brings it back, over the time.
	/// </summary>
	public static void PunchScale (GameObject target, Hashtable args)
	{
		Begin (target, Kind.Punch, target.transform.localScale, Axes (args, Vector3.zero), args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Vector3 s = target.transform.localScale;
		Begin (target, Kind.Scale, s, Axes (args, s), args);
	}

	static void Begin (GameObject target, Kind kind, Vector3 from, Vector3 to, Hashtable args)
	{
		float time = Number (args, "time", 1);
		if (time <= 0) {
			Apply (target, kind, from, to, 1);
			return;
		}
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.time = time;
		tween.elapsed = -Number (args, "delay", 0);
		tween.ease = args["easetype"] is EaseType ? (EaseType)args["easetype"] : EaseType.linear;
	}

	void Update ()
	{
		elapsed += Time.deltaTime;
		if (elapsed < 0) return;
		float t = elapsed >= time - 1e-4f ? 1 : elapsed / time;
		Apply (gameObject, kind, from, to, kind == Kind.Punch ? t : Ease (ease, t));
		if (t >= 1) DestroyImmediate (this);
	}

	static void Apply (GameObject target, Kind kind, Vector3 from, Vector3 to, float e)
	{
		Transform transform = target.transform;
		switch (kind) {
		case Kind.Move:
			transform.position = from + (to - from) * e;
			break;
		case Kind.Rotate:
			transform.rotation = new Quaternion (from + (to - from) * e);
			break;
		case Kind.Fade:
			SetAlpha (target, from.x + (to.x - from.x) * e);
			break;
		case Kind.Punch:
			transform.localScale = from + to * (float)(Math.Sin (e * Math.PI * 4) * (1 - e));
			break;
		case Kind.Scale:
			transform.localScale = from + (to - from) * e;
			break;
		}
	}

	static float Ease (EaseType ease, float t)
	{
		switch (ease) {
		case EaseType.easeInExpo:
			return t <= 0 ? 0 : (float)Math.Pow (2, 10 * (t - 1));
		case EaseType.easeOutSine:
			return (float)Math.Sin (t * Math.PI / 2);
		case EaseType.spring:
			return 1 - (float)((1 - t) * (1 - t) * Math.Cos (t * Math.PI * 3));
		default:
			return t;
		}
	}

	/// <summary>
	/// The alpha of the target's screen texture or renderer, 1 when it has neither.
	/// </summary>
	static float Alpha (GameObject target)
	{
		GUITexture texture = target.GetComponent<GUITexture> ();
		Renderer renderer = target.GetComponent<Renderer> ();
		return texture != null ? texture.color.a : renderer != null ? renderer.material.color.a : 1;
	}

	/// <summary>
	/// Sets the alpha of the screen textures and renderer colours of the target and its children.
	/// </summary>
	static void SetAlpha (GameObject target, float alpha)
	{
		GUITexture texture = target.GetComponent<GUITexture> ();
		Renderer renderer = target.GetComponent<Renderer> ();
		if (texture != null) texture.color = new Color (texture.color.r, texture.color.g, texture.color.b, alpha);
		if (renderer != null) renderer.material.color = new Color (renderer.material.color.r, renderer.material.color.g, renderer.material.color.b, alpha);
		foreach (Transform child in target.transform.children) {
			SetAlpha (child.gameObject, alpha);
		}
	}

	static Vector3 Axes (Hashtable args, Vector3 defaults)
	{
		return new Vector3 (Number (args, "x", defaults.x), Number (args, "y", defaults.y), Number (args, "z", defaults.z));
	}

	static float Number (Hashtable args, string key, float defaultValue)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args[key], CultureInfo.InvariantCulture) : defaultValue;
	}
}
