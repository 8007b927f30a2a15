// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.SceneManagement). Not the engine: a plain object world with Unity's lifecycle
// (Awake, OnEnable, Start, Update, OnGUI, OnDisable), Invoke, coroutines, messages by name,
// in-memory PlayerPrefs and scenes built by builders the host registers. No physics, rendering
// or sound: the host delivers triggers and clicks as messages, as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
	public class SerializeField : Attribute { }
	public class HideInInspector : Attribute { }
	public class ExecuteInEditMode : Attribute { }

	/// <summary>
	/// Only these two key codes exist in this stub, so code that names any other Unity key will not
	/// compile against it.
	/// </summary>
	public enum KeyCode { None, X }
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2 }
	public struct LayerMask { }
	public struct RaycastHit { }

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:F1}, {y:F1})";
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && v == this;
		public override int GetHashCode() => x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		/// <summary>Rotation about z, then x, then y, as Unity applies euler angles (degrees).</summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			double d = Math.PI / 360;
			double cx = Math.Cos(x * d), sx = Math.Sin(x * d), cy = Math.Cos(y * d), sy = Math.Sin(y * d);
			double cz = Math.Cos(z * d), sz = Math.Sin(z * d);
			return new Quaternion((float)(sx * cy * cz + cx * sy * sz), (float)(cx * sy * cz - sx * cy * sz),
				(float)(cx * cy * sz - sx * sy * cz), (float)(cx * cy * cz + sx * sy * sz));
		}
		public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);

		public Vector3 eulerAngles
		{
			get
			{
				double sinX = 2 * (w * x - y * z);
				double ex = Math.Abs(sinX) >= 1 ? Math.PI / 2 * Math.Sign(sinX) : Math.Asin(sinX);
				double ey = Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y));
				double ez = Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z));
				float r = (float)(180 / Math.PI);
				return new Vector3(Wrap((float)ex * r), Wrap((float)ey * r), Wrap((float)ez * r));
			}
		}
		static float Wrap(float a) => (a % 360 + 360) % 360;

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);
		public override string ToString() => $"({x:F5}, {y:F5}, {z:F5}, {w:F5})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white => new Color(1, 1, 1);
		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
		public override string ToString() => $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
		public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen size is fixed at 1280 by 720 in this stub, unlike Unity, which reports the
		/// actual window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	/// <summary>Input whose state the host sets: keys are down for one frame.</summary>
	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		static readonly bool[] buttons = new bool[3];
		/// <summary>
		/// The mouse position can be set by the host in this stub, unlike Unity, where it is
		/// read-only. Keys pressed with PressKey are cleared at the end of each Frame.
		/// </summary>
		public static Vector3 mousePosition { get; set; }
		public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
		public static bool GetMouseButton(int button) => buttons[button];
		public static void PressKey(KeyCode key) => keysDown.Add(key);
		public static void SetMouseButton(int button, bool down) => buttons[button] = down;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();
		public static IEnumerable<KeyValuePair<string, object>> All => values;
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static int GetInt(string key) => values.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key) => values.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetString(string key, string value) => values[key] = value;
		/// <summary>
		/// Save does nothing in this stub, and the values live only in memory until Engine.Reset.
		/// Unity writes them to disk.
		/// </summary>
		public static void Save() { }
		public static void DeleteAll() => values.Clear();
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class AsyncOperation
	{
		internal string scene;
		public float progress { get; internal set; }
		/// <summary>
		/// This defaults to false in this stub, unlike Unity, where it defaults to true. As a
		/// result, UpdateAsync holds the load at 0.9 until the caller sets it to true.
		/// </summary>
		public bool allowSceneActivation { get; set; }
	}

	public class Object
	{
		internal bool destroyed;
		string m_name = "";
		public virtual string name { get => m_name; set => m_name = value; }

		public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object other && this == other;
		public override int GetHashCode() => base.GetHashCode();
		public override string ToString() => name;

		public static void Destroy(Object obj, float delay = 0)
		{
			if (!obj) {
				return;
			}
			// With no delay, the object is ended at once and is gone before the caller's next line
			// runs. Unity waits until the end of the current frame before it destroys the object.
			if (delay > 0) {
				Engine.destroys.Add((obj, Time.time + delay));
			} else if (obj is GameObject g) {
				Engine.DestroyObject(g);
			} else if (obj is Component c && !(c is Transform)) {
				if (c is MonoBehaviour mb) {
					Engine.Disable(mb);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		public static T Instantiate<T>(T original) where T : Object
		{
			// This stub only clones GameObjects and throws on anything else, unlike Unity, which
			// can also clone a component by copying its GameObject.
			if (original is GameObject g) {
				return Engine.Clone(g, null) as T;
			}
			throw new NotSupportedException("Instantiate takes a GameObject here");
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject g in Engine.objects.ToArray()) {
				if (g.activeInHierarchy && g.GetComponent<T>() is T found) {
					return found;
				}
			}
			return null;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool m_active = true;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject => this;

		public GameObject() : this("New Game Object") { }

		/// <summary>A GameObject given typeof(RectTransform) gets a RectTransform as its transform.</summary>
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
			transform.gameObject = this;
			this.components.Add(transform);
			Engine.objects.Add(this);
			foreach (Type t in components.Where(t => t != typeof(RectTransform))) {
				AddComponent(t);
			}
		}

		public bool activeSelf => m_active;
		public bool activeInHierarchy => m_active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (m_active == value) {
				return;
			}
			bool was = activeInHierarchy;
			if (!value) {
				Engine.Deactivate(this);
			}
			m_active = value;
			if (!was && activeInHierarchy) {
				Engine.Activate(this);
			}
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)System.Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb && activeInHierarchy && !Engine.loading) {
				Engine.Wake(mb);
			}
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();
		public T GetComponentInChildren<T>() => transform.GetComponentInChildren<T>();
		public T GetComponentInParent<T>() => transform.GetComponentInParent<T>();
		public bool CompareTag(string tag) => this.tag == tag;
		/// <summary>
		/// A message that no behaviour on the object has is dropped silently in this stub. Unity's
		/// default SendMessage logs an error when there is no receiver.
		/// </summary>
		public void SendMessage(string methodName, object value) => Engine.SendMessage(this, methodName, value);

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
	}

	public class Component : Object
	{
		GameObject m_gameObject;
		public GameObject gameObject { get => m_gameObject; internal set => m_gameObject = value; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public T[] GetComponents<T>() => gameObject.GetComponents<T>();
		public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
		public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
		public bool CompareTag(string tag) => gameObject.CompareTag(tag);
	}

	public class Transform : Component, IEnumerable
	{
		Transform m_parent;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		Vector3 m_localEuler;

		public Transform parent
		{
			get => m_parent;
			set
			{
				m_parent?.children.Remove(this);
				m_parent = value;
				value?.children.Add(this);
			}
		}
		public Transform GetChild(int index) => children[index];
		public Transform FindChild(string name) => children.FirstOrDefault(c => c.name == name);
		public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();

		public Vector3 position
		{
			// Only the parents' positions are added in this stub, so a rotated or scaled parent
			// does not turn or stretch the child's offset as it would in Unity.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		/// <summary>The euler angles are kept as set, so a tween reads back the values it wrote.</summary>
		public Vector3 localEulerAngles { get => m_localEuler; set => m_localEuler = value; }
		public Quaternion localRotation { get => Quaternion.Euler(m_localEuler); set => m_localEuler = value.eulerAngles; }
		public Quaternion rotation
		{
			get => parent == null ? localRotation : parent.rotation * localRotation;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
		}
		/// <summary>
		/// At the root, the angles come back as they were set, so -30 reads back as -30. Unity
		/// returns the angles of the stored rotation in the range 0 to 360, which gives 330. Under
		/// a parent, the angles here also pass through the quaternion and are wrapped.
		/// </summary>
		public Vector3 eulerAngles { get => parent == null ? m_localEuler : rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

		public new T GetComponentInChildren<T>()
		{
			if (gameObject.GetComponent<T>() is T own && own != null) {
				return own;
			}
			foreach (Transform c in children) {
				if (c.gameObject.activeInHierarchy && c.GetComponentInChildren<T>() is T found && found != null) {
					return found;
				}
			}
			return default;
		}

		public new T GetComponentInParent<T>()
		{
			for (Transform t = this; t != null; t = t.parent) {
				if (t.gameObject.GetComponent<T>() is T found && found != null) {
					return found;
				}
			}
			return default;
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 anchoredPosition;
		public Vector2 pivot = new Vector2(0.5f, 0.5f);
	}

	public class Behaviour : Component
	{
		bool m_enabled = true;
		public bool enabled
		{
			get => m_enabled;
			set
			{
				if (m_enabled == value) {
					return;
				}
				bool was = isActiveAndEnabled;
				m_enabled = value;
				if (this is MonoBehaviour mb && gameObject.activeInHierarchy) {
					if (was) {
						Engine.Disable(mb);
					} else {
						Engine.Wake(mb);
					}
				}
			}
		}
		public bool isActiveAndEnabled => m_enabled && !destroyed && gameObject.activeInHierarchy;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started, live;

		public static void print(object message) => Debug.Log(message);

		public void Invoke(string methodName, float time) => Engine.invokes.Add((this, methodName, Time.time + time));

		public Coroutine StartCoroutine(string methodName) => StartCoroutine((IEnumerator)Engine.Call(this, methodName, null));

		/// <summary>Runs the routine to its first yield now, as Unity does.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			Engine.coroutines.Add(c);
			Engine.Step(c);
			return c;
		}

		internal object Send(string method, object arg = null) => Engine.Call(this, method, arg);
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal bool done;
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}
	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;

		/// <summary>A velocity away from the point, falling off to nothing at the radius.</summary>
		public void AddExplosionForce(float force, Vector3 position, float radius)
		{
			Vector3 away = transform.position - position;
			float dist = away.magnitude;
			if (dist >= radius) {
				return;
			}
			Vector3 dir = dist > 0 ? away / dist : new Vector3(0, 1, 0);
			// The force acts for one physics step of 0.02 s.
			velocity = velocity + dir * (force * (1 - dist / radius) / mass * 0.02f);
		}
	}

	public class ConstantForce : Behaviour { }

	public class Material
	{
		public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		public readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
		public void SetColor(string name, Color value) => colors[name] = value;
		public void SetTextureOffset(string name, Vector2 value) => offsets[name] = value;
		public override string ToString() => string.Join(" ", colors.Select(p => p.Key + "=" + p.Value).Concat(offsets.Select(p => p.Key + "=" + p.Value)));
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public Material material { get; } = new Material();
	}
	public class MeshRenderer : Renderer { }
	public class SpriteRenderer : Renderer
	{
		public Color color = Color.white;
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		/// <summary>
		/// Play only sets the flag in this stub, so isPlaying stays true until Stop. In Unity, a
		/// clip that does not loop turns it back to false when it ends.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Animator : Behaviour { }

	/// <summary>The player loop, the scene list and the host's calls.</summary>
	public static class Engine
	{
		public static float frameStep = 1f / 60f;
		public static string activeScene { get; private set; } = "";
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, string method, float at)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static bool loading;
		internal static string pendingScene;
		internal static AsyncOperation pendingAsync;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> Objects => objects.Where(g => !g.destroyed);

		public static void RegisterScene(string name, Action builder) => scenes[name] = builder;

		/// <summary>A fresh world: no objects, no saved values, time 0.</summary>
		public static void Reset()
		{
			EndScene();
			PlayerPrefs.DeleteAll();
			Time.time = 0;
			activeScene = "";
			pendingScene = null;
			pendingAsync = null;
		}

		/// <summary>Ends the current scene's objects and builds the named one.</summary>
		public static void LoadScene(string name)
		{
			if (!scenes.TryGetValue(name, out Action builder)) {
				throw new ArgumentException("No scene named " + name);
			}
			EndScene();
			activeScene = name;
			loading = true;
			try {
				builder();
			} finally {
				loading = false;
			}
			foreach (GameObject g in objects.Where(g => g.transform.parent == null).ToList()) {
				if (g.activeInHierarchy) {
					Activate(g);
				}
			}
		}

		static void EndScene()
		{
			foreach (GameObject g in objects.Where(g => g.transform.parent == null && !g.destroyed).ToList()) {
				DestroyObject(g);
			}
			objects.Clear();
			invokes.Clear();
			coroutines.Clear();
			destroys.Clear();
		}

		/// <summary>Runs the player loop for the given time at the fixed frame step.</summary>
		public static void Run(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / frameStep));
			for (int i = 0; i < frames; i++) {
				Frame();
			}
		}

		public static void Frame()
		{
			Time.deltaTime = frameStep;
			Time.time += frameStep;
			foreach (MonoBehaviour mb in Behaviours()) {
				if (!mb.started && mb.isActiveAndEnabled) {
					mb.started = true;
					if (mb.Send("Start") is IEnumerator routine) {
						mb.StartCoroutine(routine);
					}
				}
			}
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started && mb.isActiveAndEnabled) {
					mb.Send("Update");
				}
			}
			foreach (var inv in invokes.Where(i => i.at <= Time.time).ToList()) {
				invokes.Remove(inv);
				if (inv.owner && inv.owner.gameObject.activeInHierarchy) {
					inv.owner.Send(inv.method);
				}
			}
			foreach (Coroutine c in coroutines.ToList()) {
				if (!c.done && c.resumeAt <= Time.time) {
					Step(c);
				}
			}
			coroutines.RemoveAll(c => c.done);
			foreach (MonoBehaviour mb in Behaviours()) {
				if (mb.started && mb.isActiveAndEnabled) {
					mb.Send("OnGUI");
				}
			}
			foreach (var d in destroys.Where(d => d.at <= Time.time).ToList()) {
				destroys.Remove(d);
				Object.Destroy(d.obj);
			}
			Input.keysDown.Clear();
			UpdateAsync();
			if (pendingScene != null) {
				string name = pendingScene;
				pendingScene = null;
				LoadScene(name);
			}
		}

		static void UpdateAsync()
		{
			AsyncOperation op = pendingAsync;
			if (op == null) {
				return;
			}
			if (op.progress < 0.9f) {
				op.progress = Math.Min(0.9f, op.progress + 0.15f);
			} else if (op.allowSceneActivation) {
				op.progress = 1;
				pendingAsync = null;
				LoadScene(op.scene);
			}
		}

		static List<MonoBehaviour> Behaviours() => objects.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>().ToList()).ToList();

		internal static void Step(Coroutine c)
		{
			if (!c.owner || !c.owner.gameObject.activeInHierarchy) {
				c.done = true;
				return;
			}
			if (!c.routine.MoveNext()) {
				c.done = true;
				return;
			}
			c.resumeAt = c.routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time + frameStep / 2;
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.awoken) {
				mb.awoken = true;
				mb.Send("Awake");
			}
			if (mb.isActiveAndEnabled && !mb.live) {
				mb.live = true;
				mb.Send("OnEnable");
			}
		}

		/// <summary>OnDisable once for each OnEnable.</summary>
		internal static void Disable(MonoBehaviour mb)
		{
			if (mb.live) {
				mb.live = false;
				mb.Send("OnDisable");
			}
		}

		internal static void Activate(GameObject g)
		{
			foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) {
				if (g.activeInHierarchy && mb.enabled) {
					Wake(mb);
				}
			}
			foreach (Transform child in g.transform.children.ToList()) {
				if (child.gameObject.activeInHierarchy) {
					Activate(child.gameObject);
				}
			}
		}

		internal static void Deactivate(GameObject g)
		{
			if (!g.activeInHierarchy) {
				return;
			}
			foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) {
				Disable(mb);
			}
			foreach (Transform child in g.transform.children.ToList()) {
				if (child.gameObject.activeSelf) {
					Deactivate(child.gameObject);
				}
			}
		}

		internal static void DestroyObject(GameObject g)
		{
			Deactivate(g);
			MarkDestroyed(g);
			g.transform.parent = null;
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) {
				c.destroyed = true;
			}
			foreach (Transform child in g.transform.children) {
				MarkDestroyed(child.gameObject);
			}
		}

		internal static GameObject Clone(GameObject original, Transform parent)
		{
			GameObject copy = new GameObject(original.name + (parent == null ? "(Clone)" : ""));
			copy.tag = original.tag;
			copy.transform.localPosition = original.transform.localPosition;
			copy.transform.localScale = original.transform.localScale;
			copy.transform.localEulerAngles = original.transform.localEulerAngles;
			copy.transform.parent = parent;
			copy.SetActive(false);
			foreach (Component c in original.components.Where(c => !(c is Transform))) {
				Component clone = copy.AddComponent(c.GetType());
				// Fields are copied as they stand in this stub, so a reference to an object inside
				// the original hierarchy still points at the original. Unity redirects such
				// references to the matching copies.
				foreach (FieldInfo f in Fields(c.GetType())) {
					f.SetValue(clone, f.GetValue(c));
				}
				if (clone is MonoBehaviour mb) {
					mb.awoken = mb.started = mb.live = false;
				}
			}
			foreach (Transform child in original.transform.children) {
				Clone(child.gameObject, copy.transform);
			}
			copy.SetActive(original.activeSelf);
			return copy;
		}

		static IEnumerable<FieldInfo> Fields(Type t)
		{
			for (; t != typeof(Component) && t != null; t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					yield return f;
				}
			}
		}

		/// <summary>Sends a message to every behaviour of the object that has the method.</summary>
		internal static void SendMessage(GameObject g, string method, object arg)
		{
			foreach (MonoBehaviour mb in g.components.OfType<MonoBehaviour>().ToList()) {
				Call(mb, method, arg);
			}
		}

		/// <summary>Calls a message method found by name, private ones too; does nothing where there is none.</summary>
		internal static object Call(MonoBehaviour mb, string method, object arg)
		{
			MethodInfo m = Find(mb.GetType(), method, arg != null);
			if (m == null) {
				return null;
			}
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			try {
				return m.Invoke(mb, args);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		static MethodInfo Find(Type type, string name, bool withArg)
		{
			var key = (type, name + withArg);
			if (!methods.TryGetValue(key, out MethodInfo found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType) {
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(m => m.Name == name && m.GetParameters().Length <= 1)
						.OrderBy(m => m.GetParameters().Length == (withArg ? 1 : 0) ? 0 : 1).FirstOrDefault();
				}
				methods[key] = found;
			}
			return found;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>The scene opens at the end of this frame, or of the next when no frame runs.</summary>
		public static void LoadScene(string name) => Engine.pendingScene = name;

		public static AsyncOperation LoadSceneAsync(string name)
		{
			Engine.pendingAsync = new AsyncOperation { scene = name };
			return Engine.pendingAsync;
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Color color = Color.white;
		public float fillAmount = 1;
		public Sprite sprite;
		public bool raycastTarget = true;
		/// <summary>The alpha that CrossFadeAlpha fades, apart from color as in Unity.</summary>
		public float crossFadeAlpha = 1;
		float m_fadeFrom, m_fadeTo, m_fadeStart, m_fadeTime;

		public RectTransform rectTransform => transform as RectTransform;

		public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			m_fadeFrom = crossFadeAlpha;
			m_fadeTo = alpha;
			m_fadeStart = Time.time;
			m_fadeTime = duration;
			if (duration <= 0) {
				crossFadeAlpha = alpha;
			}
		}

		void Update()
		{
			if (m_fadeTime > 0) {
				float t = Mathf.Clamp((Time.time - m_fadeStart) / m_fadeTime, 0, 1);
				crossFadeAlpha = m_fadeFrom + (m_fadeTo - m_fadeFrom) * t;
			}
		}
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent();
		public bool IsInteractable() => interactable && isActiveAndEnabled;

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();
			public void AddListener(Action call) => listeners.Add(call);
			public void Invoke() => listeners.ToList().ForEach(l => l());
		}
	}
}
