// Stand-in for the iTween tweening asset: a small working replacement written from the game's
// calls. Each tween is an iTween component on its object, advanced every frame and removed when
// done; destroying the component stops the tween. Keys are read in any case, numbers as int,
// float or double.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeOutElastic, easeOutExpo, easeOutBack, easeInOutSine, easeInOutBack, easeOutQuint }
	public enum LoopType { none, pingPong }

	enum Kind { Value, Move, Rotate, Scale }

	Kind mKind;
	Hashtable mArgs;
	GameObject mTarget;
	bool mLocal, mBegun, mReverse;
	float mStart, mDelay, mTime;
	Vector3 mA, mB;
	bool mVector2;
	EaseType mEase;
	LoopType mLoop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) {
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	public static void ValueTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Value, false);
	public static void MoveTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Move, false);
	public static void RotateTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Rotate, false);
	public static void ScaleTo(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, false);

	/// <summary>The object is put at the given scale now and tweens back to the scale it had.</summary>
	public static void ScaleFrom(GameObject target, Hashtable args) => Launch(target, args, Kind.Scale, true);

	static void Launch(GameObject target, Hashtable args, Kind kind, bool from)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.mTarget = target;
		tween.mArgs = args;
		tween.mKind = kind;
		tween.mLocal = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.mDelay = Number(args, "delay", 0);
		tween.mTime = Number(args, "time", 1);
		tween.mEase = args["easetype"] is EaseType e ? e : EaseType.easeOutExpo;
		tween.mLoop = args["looptype"] is LoopType l ? l : LoopType.none;
		tween.mStart = Time.time;
		if (from) {
			Vector3 original = target.transform.localScale;
			target.transform.localScale = tween.Goal(original);
			tween.mA = target.transform.localScale;
			tween.mB = original;
			tween.mBegun = true;
			tween.mStart += tween.mDelay;
		}
	}

	static float Number(Hashtable args, string key, float fallback) => args[key] == null ? fallback : Convert.ToSingle(args[key]);

	static Vector3 Vector(object value) => value is Vector2 v2 ? (Vector3)v2 : value is Vector3 v3 ? v3 : new Vector3(Convert.ToSingle(value), 0, 0);

	Vector3 Current()
	{
		Transform t = mTarget.transform;
		switch (mKind) {
		case Kind.Move: return mLocal ? t.localPosition : t.position;
		case Kind.Rotate: return mLocal ? t.localEulerAngles : t.eulerAngles;
		default: return t.localScale;
		}
	}

	/// <summary>The current value with the axes the tween names replaced.</summary>
	Vector3 Goal(Vector3 current)
	{
		Vector3 goal = current;
		object whole = mKind == Kind.Move ? mArgs["position"] : mKind == Kind.Scale ? mArgs["scale"] : null;
		if (whole != null) {
			goal = Vector(whole);
		}
		goal.x = Number(mArgs, "x", goal.x);
		goal.y = Number(mArgs, "y", goal.y);
		goal.z = Number(mArgs, "z", goal.z);
		return goal;
	}

	void Begin()
	{
		mBegun = true;
		mStart += mDelay;
		if (mKind == Kind.Value) {
			mVector2 = mArgs["from"] is Vector2;
			mA = Vector(mArgs["from"]);
			mB = Vector(mArgs["to"]);
		} else {
			mA = Current();
			mB = Goal(mA);
			if (mKind == Kind.Rotate) {
				// Each axis turns the short way, never more than 180°.
				mB = new Vector3(Shortest(mA.x, mB.x), Shortest(mA.y, mB.y), Shortest(mA.z, mB.z));
			}
		}
	}

	static float Shortest(float from, float to) => from + ((to - from) % 360 + 540) % 360 - 180;

	void Update()
	{
		if (!mBegun) {
			if (Time.time < mStart + mDelay) {
				return;
			}
			Begin();
		}
		float t = mTime <= 0 ? 1 : Mathf.Clamp((Time.time - mStart) / mTime, 0, 1);
		float k = Ease(mEase, mReverse ? 1 - t : t);
		Apply(mA + (mB - mA) * k);
		if (t < 1) {
			return;
		}
		if (mLoop == LoopType.pingPong) {
			mReverse = !mReverse;
			mStart = Time.time;
			return;
		}
		Destroy(this);
		if (mArgs["oncomplete"] is string method) {
			GameObject target = mArgs["oncompletetarget"] as GameObject ?? mTarget;
			// The completion message always carries null here, while iTween passes the
			// "oncompleteparams" value, which this stub ignores.
			target.SendMessage(method, null);
		}
	}

	void Apply(Vector3 value)
	{
		Transform t = mTarget.transform;
		switch (mKind) {
		case Kind.Value:
			GameObject target = mArgs["onupdatetarget"] as GameObject ?? mTarget;
			if (mArgs["onupdate"] is string method) {
				// A Vector3 "from" is sent as its x alone here, whereas iTween sends the whole
				// Vector3. Color and Rect values, which iTween also tweens, fail in Vector because
				// Convert.ToSingle cannot take them.
				target.SendMessage(method, mVector2 ? (object)(Vector2)value : value.x);
			}
			break;
		case Kind.Move:
			if (mLocal) {
				t.localPosition = value;
			} else {
				t.position = value;
			}
			break;
		case Kind.Rotate:
			if (mLocal) {
				t.localEulerAngles = value;
			} else {
				t.eulerAngles = value;
			}
			break;
		case Kind.Scale:
			t.localScale = value;
			break;
		}
	}

	static float Ease(EaseType type, float t)
	{
		const float back = 1.70158f;
		switch (type) {
		case EaseType.easeOutBounce:
			if (t < 1 / 2.75f) {
				return 7.5625f * t * t;
			}
			if (t < 2 / 2.75f) {
				t -= 1.5f / 2.75f;
				return 7.5625f * t * t + 0.75f;
			}
			if (t < 2.5f / 2.75f) {
				t -= 2.25f / 2.75f;
				return 7.5625f * t * t + 0.9375f;
			}
			t -= 2.625f / 2.75f;
			return 7.5625f * t * t + 0.984375f;
		case EaseType.easeOutElastic:
			return t <= 0 || t >= 1 ? t : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3) + 1);
		case EaseType.easeOutExpo:
			return t >= 1 ? 1 : (float)(1 - Math.Pow(2, -10 * t));
		case EaseType.easeOutBack:
			t -= 1;
			return t * t * ((back + 1) * t + back) + 1;
		case EaseType.easeInOutSine:
			return (float)(-0.5 * (Math.Cos(Math.PI * t) - 1));
		case EaseType.easeInOutBack:
			float s = back * 1.525f;
			t *= 2;
			if (t < 1) {
				return 0.5f * (t * t * ((s + 1) * t - s));
			}
			t -= 2;
			return 0.5f * (t * t * ((s + 1) * t + s) + 2);
		case EaseType.easeOutQuint:
			t -= 1;
			return t * t * t * t * t + 1;
		default:
			return t;
		}
	}
}
