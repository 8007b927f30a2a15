// The start: does Unity's part. It registers the scenes, loads "Menu", runs the player loop at a
// fixed frame step and takes typed commands from standard input as the game's input.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Scenes.Register hands the engine each scene builder under its name, so it runs before the
	/// first Open asks for "Menu" by that name.
	/// </summary>
	public static void Main()
	{
		Scenes.Register();
		Commands.Open("Menu");
		string line;
		// ReadLine returns null only at the end of input, which ends the program; a blank line is
		// not null and Run ignores it.
		while ((line = Console.ReadLine()) != null) {
			try {
				Commands.Run(line);
			} catch (Exception e) {
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}
}

/// <summary>
/// Each verb of the command language maps to one method here, and every lookup goes through the
/// objects the engine holds.
/// </summary>
public static class Commands
{
	/// <summary>An object of the scene by name, active ones first.</summary>
	public static GameObject Find(string name)
	{
		// OrderBy is a stable sort, so an active object wins over an inactive one of the same
		// name, and ties keep the engine's order; inactive objects are still returned, so Click
		// and Trigger can report them as off.
		GameObject found = Engine.Objects.OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault(g => g.name == name);
		// A name with no match throws ArgumentException, which Main prints before it reads the
		// next line.
		return found ?? throw new ArgumentException("No object named " + name);
	}

	public static void Run(string line)
	{
		// Only the space character separates words, and RemoveEmptyEntries keeps runs of spaces
		// from making empty words.
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		// arg is just the second word, while rest keeps everything after the verb, inner spaces
		// included; so scene, click and show accept names like "Main Camera", but wait, key,
		// swipe, enter and exit read one word.
		string arg = words.Length > 1 ? words[1] : null;
		// Example: "click  Main Camera " trims to "click  Main Camera", the text after "click" is
		// "  Main Camera", and that trims to "Main Camera". With a lone verb both are null, so
		// "wait" alone fails inside float.Parse and Main prints the error.
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : null;
		switch (words[0]) {
		case "scene": Open(rest); break;
		// InvariantCulture makes "0.5" parse with a dot on any system locale.
		case "wait": Engine.Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
		case "click": Click(Find(rest)); break;
		// A third word names the object that enters; without it the active Player-tagged object is
		// used.
		case "enter": Trigger("OnTriggerEnter", Find(arg), words.Length > 2 ? Find(words[2]) : Player()); break;
		case "exit": Trigger("OnTriggerExit", Find(arg), words.Length > 2 ? Find(words[2]) : Player()); break;
		case "key":
			// The parse ignores case, so "space" and "Space" give the same KeyCode; the one frame
			// after the press lets per-frame scripts see it.
			Input.PressKey(Enum.Parse<KeyCode>(arg, true));
			Engine.Frame();
			break;
		case "swipe": Swipe(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
		case "show": Show(Find(rest)); break;
		case "prefs":
			foreach (var pair in PlayerPrefs.All) {
				Console.WriteLine(pair.Key + " = " + pair.Value);
			}
			break;
		default: Console.WriteLine("Commands: scene, wait, click, enter, exit, key, swipe, show, prefs"); break;
		}
	}

	/// <summary>Loads the scene and runs its first frame, as Unity shows a scene before any input.</summary>
	public static void Open(string scene)
	{
		Engine.LoadScene(scene);
		Engine.Frame();
	}

	/// <summary>
	/// First throws InvalidOperationException when no active object has the Player tag. This
	/// happens in the Menu scene; in the game scene the ten Player cars start hidden until
	/// GameManager.OnEnable switches on the selected one.
	/// </summary>
	static GameObject Player() => Engine.Objects.First(g => g.activeInHierarchy && g.CompareTag("Player"));

	/// <summary>A press as Unity delivers it: pointer handlers, mouse messages where a collider is on, then the button.</summary>
	public static void Click(GameObject g)
	{
		// Inactive objects get nothing, as in Unity, where they take no input.
		if (!g.activeInHierarchy) {
			Console.WriteLine(g.name + " is not active");
			return;
		}
		// One fresh event object with default fields is passed to both the down and the up
		// handlers.
		PointerEventData data = new PointerEventData();
		foreach (IPointerDownHandler handler in g.GetComponents<IPointerDownHandler>()) {
			handler.OnPointerDown(data);
		}
		foreach (IPointerUpHandler handler in g.GetComponents<IPointerUpHandler>()) {
			handler.OnPointerUp(data);
		}
		// The mouse messages need an enabled Collider, as OnMouseDown does in Unity. OnMouseExit
		// follows because the pointer leaves afterwards.
		Collider collider = g.GetComponent<Collider>();
		if (collider != null && collider.enabled) {
			g.SendMessage("OnMouseDown", null);
			g.SendMessage("OnMouseUp", null);
			g.SendMessage("OnMouseExit", null);
		}
		// The listeners run last, and only for an interactable button, so a disabled button still
		// receives the pointer and mouse calls.
		Button button = g.GetComponent<Button>();
		if (button != null && button.IsInteractable()) {
			button.onClick.Invoke();
		}
	}

	/// <summary>A trigger sent to both sides, as the engine sends it.</summary>
	public static void Trigger(string message, GameObject zone, GameObject who)
	{
		Collider zoneCollider = zone.GetComponent<Collider>();
		// Both objects must be active and the zone needs an enabled Collider; who may lack a
		// collider, in which case the zone receives null as its argument.
		if (!zone.activeInHierarchy || !who.activeInHierarchy || zoneCollider == null || !zoneCollider.enabled) {
			Console.WriteLine("No trigger: " + zone.name + " or " + who.name + " is off");
			return;
		}
		// The zone gets the message first, with the other side's collider, and the other side gets
		// it next with the zone's. For example, "enter ParkingSpot" reaches LevelComplete before
		// the car's scripts.
		zone.SendMessage(message, who.GetComponent<Collider>());
		who.SendMessage(message, zoneCollider);
	}

	/// <summary>A mouse drag across the screen's middle over a few frames, then the release.</summary>
	public static void Swipe(float dx)
	{
		// Example: on an 800 by 600 screen the drag starts at (400, 300).
		Vector3 start = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
		Input.mousePosition = start;
		Input.SetMouseButton(0, true);
		Engine.Frame();
		// Each step adds a fifth of dx: with dx 100 the x offsets are 20, 40, 60, 80 and 100, so
		// with the press and release the swipe takes seven frames.
		for (int i = 1; i <= 5; i++) {
			Input.mousePosition = start + new Vector3(dx * i / 5, 0, 0);
			Engine.Frame();
		}
		Input.SetMouseButton(0, false);
		Engine.Frame();
	}

	static void Show(GameObject g)
	{
		Transform t = g.transform;
		// Only a RectTransform has an anchored position, so plain transforms print without it.
		string anchored = t is RectTransform rect ? ", anchored " + rect.anchoredPosition : "";
		Console.WriteLine($"{g.name}: active {g.activeInHierarchy}, position {t.position}{anchored}, euler {t.localEulerAngles}, scale {t.localScale}");
		// RectTransform derives from Transform, so both are skipped here; the line above already
		// printed them.
		foreach (Component c in g.GetComponents<Component>().Where(c => !(c is Transform))) {
			// Members declared on UnityEngine.Object and Component, such as name, tag and
			// transform, are dropped. Indexed properties are dropped too, because they cannot be
			// read without an index. A getter that throws comes back wrapped in
			// TargetInvocationException, which ends the listing and is printed by Main.
			var values = c.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance)
				.Where(m => (m is FieldInfo || m is PropertyInfo p && p.GetIndexParameters().Length == 0)
					&& m.DeclaringType != typeof(UnityEngine.Object) && m.DeclaringType != typeof(Component))
				.Select(m => m.Name + "=" + Format(m is FieldInfo f ? f.GetValue(c) : ((PropertyInfo)m).GetValue(c)));
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
		}
	}

	static string Format(object value)
	{
		// Strings are tested before IEnumerable, since a string would otherwise be listed as its
		// characters.
		if (value is string s) {
			return "\"" + s + "\"";
		}
		// Transform enumerates its children, so it is left out and printed by ToString. Other
		// collections recurse: an int array {1, 2} prints as "[1, 2]".
		if (value is IEnumerable list && !(value is Transform)) {
			return "[" + string.Join(", ", list.Cast<object>().Select(Format)) + "]";
		}
		// Unity's bool operator is false for a destroyed object, so a destroyed reference prints
		// "null" like a real null.
		return value == null || value is UnityEngine.Object o && !o ? "null" : value.ToString();
	}
}
