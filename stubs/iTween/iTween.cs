// Stand-in for iTween (library not available here): each tween is a component on the tweened object that runs in the frame loop over "time" after "delay", eased, and sends onupdate / oncomplete by SendMessage.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart, easeInOutQuart,
		easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo, easeOutExpo, easeInOutExpo,
		easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce, easeInOutBounce, easeInBack, easeOutBack,
		easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, punch
	}

	enum Kind { MoveTo, MoveBy, Scale, Fade, Value, Shake }

	/// Builds the arguments; keys are read without regard to case.
	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		// Unlike iTween, whose Hash logs an error and returns null when given an odd number of
		// arguments, this stub silently drops the last unpaired argument and returns the table.
		for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Vector3 position, float time) { MoveTo(target, Hash("position", position, "time", time)); }
	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveTo); }
	public static void MoveBy(GameObject target, Hashtable args) { Launch(target, args, Kind.MoveBy); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Scale); }
	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		args = Keys(args);
		Vector3 original = target.transform.localScale;
		target.transform.localScale = Target(args, "scale", original, false);
		args["scale"] = original;
		Launch(target, args, Kind.Scale);
	}
	public static void FadeTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Fade); }
	public static void FadeFrom(GameObject target, float alpha, float time)
	{
		Hashtable args = Hash("alpha", Alpha(target, true), "time", time);
		SetAlpha(target, true, alpha);
		Launch(target, args, Kind.Fade);
	}
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, args, Kind.Value); }
	public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, args, Kind.Shake); }

	/// Stops and removes every tween on the object.
	public static void Stop(GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween>()) { tween.stopped = true; Destroy(tween); }
	}

	static Hashtable Keys(Hashtable args)
	{
		Hashtable hash = new Hashtable(System.StringComparer.OrdinalIgnoreCase);
		foreach (DictionaryEntry e in args) hash[e.Key] = e.Value;
		return hash;
	}
	static void Launch(GameObject target, Hashtable args, Kind kind)
	{
		args = Keys(args);
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		// iTween can take "speed" in place of "time"; this stub ignores "speed", so such a tween
		// runs over the one-second default.
		tween.time = Float(args, "time", 1f);
		tween.delay = Float(args, "delay", 0f);
		// Only an EaseType value is read here; an ease named by a string, which iTween accepts,
		// falls back to easeOutExpo in this stub.
		tween.easeType = args["easetype"] is EaseType e ? e : EaseType.easeOutExpo;
		tween.isLocal = args["islocal"] is bool l && l;
		tween.includeChildren = !(args["includechildren"] is bool c) || c;
		tween.onUpdate = args["onupdate"] as string;
		tween.onComplete = args["oncomplete"] as string;
		tween.onUpdateTarget = args.ContainsKey("onupdatetarget") ? args["onupdatetarget"] as GameObject : target;
		tween.onCompleteTarget = args.ContainsKey("oncompletetarget") ? args["oncompletetarget"] as GameObject : target;
		tween.onUpdateParams = args["onupdateparams"];
		tween.onCompleteParams = args["oncompleteparams"];
	}

	static float Float(Hashtable args, string key, float fallback) { return args[key] == null ? fallback : System.Convert.ToSingle(args[key]); }
	/// A Vector3 or Transform under key, else the current value with "x", "y", "z" replaced where given.
	static Vector3 Target(Hashtable args, string key, Vector3 current, bool local)
	{
		object v = args[key];
		if (v is Vector3 vector) return vector;
		if (v is Transform t) return key == "scale" ? t.localScale : local ? t.localPosition : t.position;
		return new Vector3(Float(args, "x", current.x), Float(args, "y", current.y), Float(args, "z", current.z));
	}

	[System.NonSerialized] Hashtable args;
	Kind kind;
	float time, delay, waited, elapsed;
	EaseType easeType;
	bool isLocal, includeChildren, running, stopped;
	Vector3 from, to, applied;
	string onUpdate, onComplete;
	GameObject onUpdateTarget, onCompleteTarget;
	object onUpdateParams, onCompleteParams;

	void Update()
	{
		if (stopped) return;
		if (args == null) { stopped = true; Destroy(this); return; }
		float dt = Time.deltaTime;
		if (waited < delay)
		{
			waited += dt;
			if (waited < delay) return;
			dt = waited - delay;
		}
		if (!running) { running = true; Begin(); }
		elapsed += dt;
		float percentage = time <= 0f || elapsed >= time - 1e-5f ? 1f : elapsed / time;
		object value = Apply(percentage);
		Send(onUpdate, onUpdateTarget, kind == Kind.Value ? value : onUpdateParams);
		if (percentage < 1f) return;
		if (kind == Kind.Shake) Position -= applied;
		stopped = true;
		Destroy(this);
		Send(onComplete, onCompleteTarget, onCompleteParams);
	}

	Vector3 Position
	{
		get { return isLocal ? transform.localPosition : transform.position; }
		set { if (isLocal) transform.localPosition = value; else transform.position = value; }
	}

	void Begin()
	{
		switch (kind)
		{
			case Kind.MoveTo: from = Position; to = Target(args, "position", from, isLocal); break;
			case Kind.MoveBy: to = Target(args, "amount", Vector3.zero, false); break;
			case Kind.Scale: from = transform.localScale; to = Target(args, "scale", from, true); break;
			case Kind.Fade: from.x = Alpha(gameObject, includeChildren); to.x = Float(args, "alpha", from.x); break;
			case Kind.Shake: to = Target(args, "amount", Vector3.zero, false); break;
		}
	}

	/// Sets the object to the eased point of the tween; ValueTo's value is returned.
	object Apply(float percentage)
	{
		float e = Ease(easeType, percentage);
		switch (kind)
		{
			case Kind.MoveTo: Position = from + (to - from) * e; break;
			case Kind.MoveBy: transform.Translate(to * e - applied, Space.Self); applied = to * e; break;
			case Kind.Scale: transform.localScale = from + (to - from) * e; break;
			case Kind.Fade: SetAlpha(gameObject, includeChildren, from.x + (to.x - from.x) * e); break;
			case Kind.Shake:
				Vector3 offset = percentage >= 1f ? Vector3.zero : Vector3.Scale(to, new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f))) * (1f - percentage);
				Position += offset - applied;
				applied = offset;
				break;
			case Kind.Value:
				object a = args["from"], b = args["to"];
				if (a is Vector3 va && b is Vector3 vb) return va + (vb - va) * e;
				if (a is int ia && b is int ib) return (int)System.Math.Round(ia + (ib - ia) * e);
				float fa = System.Convert.ToSingle(a), fb = System.Convert.ToSingle(b);
				return fa + (fb - fa) * e;
		}
		return null;
	}

	static void Send(string method, GameObject target, object value)
	{
		if (!string.IsNullOrEmpty(method) && target != null) target.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
	}

	static Renderer[] Renderers(GameObject target, bool children)
	{
		return children ? target.GetComponentsInChildren<Renderer>() : target.GetComponents<Renderer>();
	}
	static float Alpha(GameObject target, bool children)
	{
		foreach (Renderer r in Renderers(target, children)) if (r.sharedMaterial != null) return r.material.color.a;
		return 1f;
	}
	static void SetAlpha(GameObject target, bool children, float alpha)
	{
		foreach (Renderer r in Renderers(target, children))
		{
			if (r.sharedMaterial == null) continue;
			Color c = r.material.color;
			c.a = alpha;
			r.material.color = c;
		}
	}

	static float Ease(EaseType type, float t)
	{
		switch (type)
		{
			case EaseType.linear: return t;
			case EaseType.spring: return (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * Mathf.Pow(1f - t, 2.2f) + t) * (1f + 1.2f * (1f - t));
			case EaseType.punch: return t <= 0f || t >= 1f ? 0f : Mathf.Pow(2f, -10f * t) * Mathf.Sin((t - 0.075f) * 2f * Mathf.PI / 0.3f);
		}
		string name = type.ToString();
		string curve = name.Substring(name.StartsWith("easeInOut") ? 9 : name.StartsWith("easeOut") ? 7 : 6);
		if (name.StartsWith("easeInOut")) return t < 0.5f ? In(curve, 2f * t) / 2f : 1f - In(curve, 2f - 2f * t) / 2f;
		if (name.StartsWith("easeOut")) return 1f - In(curve, 1f - t);
		return In(curve, t);
	}
	static float In(string curve, float t)
	{
		switch (curve)
		{
			case "Quad": return t * t;
			case "Cubic": return t * t * t;
			case "Quart": return t * t * t * t;
			case "Quint": return t * t * t * t * t;
			case "Sine": return 1f - Mathf.Cos(t * Mathf.PI / 2f);
			case "Expo": return t <= 0f ? 0f : Mathf.Pow(2f, 10f * (t - 1f));
			case "Circ": return 1f - Mathf.Sqrt(1f - t * t);
			case "Back": return t * t * (2.70158f * t - 1.70158f);
			case "Elastic": return t <= 0f || t >= 1f ? t : -Mathf.Pow(2f, 10f * (t - 1f)) * Mathf.Sin((t - 1.075f) * 2f * Mathf.PI / 0.3f);
			case "Bounce": return 1f - BounceOut(1f - t);
		}
		return t;
	}
	static float BounceOut(float t)
	{
		if (t < 1f / 2.75f) return 7.5625f * t * t;
		if (t < 2f / 2.75f) { t -= 1.5f / 2.75f; return 7.5625f * t * t + 0.75f; }
		if (t < 2.5f / 2.75f) { t -= 2.25f / 2.75f; return 7.5625f * t * t + 0.9375f; }
		t -= 2.625f / 2.75f;
		return 7.5625f * t * t + 0.984375f;
	}
}
