// Stand-in for the Unity host: the frame loop, scene loading, and the static services the scripts call
// (Time, Input, Screen, Application, PlayerPrefs, Resources, Debug). A plain host, not Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float Step = 0.02f;
		public static List<GameObject> Roots = new List<GameObject>();
		// The build order: scene names and the host's builder for each.
		public static List<KeyValuePair<string, Action>> Scenes = new List<KeyValuePair<string, Action>>();
		public static Dictionary<string, Object> ResourceTable = new Dictionary<string, Object>();
		public static int Errors;
		public static bool Loading;
		internal static string pendingLoad;
		internal static int pendingIndex = -1;
		internal static Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Invocation> Invokes = new List<Invocation>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Routine { public MonoBehaviour owner; public IEnumerator it; public object wait; public int frame; }
		internal class Invocation { public MonoBehaviour owner; public string method; public float next, rate; }

		public static void Reset()
		{
			foreach (GameObject go in Roots.ToArray()) Kill(go);
			Roots.Clear(); destroys.Clear(); routines.Clear(); Invokes.Clear(); ResourceTable.Clear();
			Errors = 0; Time.time = 0; Time.frameCount = 0; pendingLoad = null; pendingIndex = -1;
			PlayerPrefs.DeleteAll();
			Random.InitState(1);
			Input.Clear(true);
			Debug.last = null;
		}

		public static void Report(Exception e)
		{
			Errors++;
			Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static MethodInfo Method(Type type, string name, int argc)
		{
			string key = type.FullName + ":" + name + ":" + argc;
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == argc);
			return methods[key] = m;
		}

		public static object Call(object target, string name, object[] args)
		{
			MethodInfo m = Method(target.GetType(), name, args.Length);
			if (m == null) return null;
			try { return m.Invoke(target, args); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		// The scene's objects, depth first; the host may ask for inactive ones too.
		public static IEnumerable<GameObject> All(bool includeInactive = false)
		{
			var stack = new Stack<GameObject>(Roots.Where(r => includeInactive || r.activeInHierarchy).Reverse());
			while (stack.Count > 0)
			{
				GameObject go = stack.Pop();
				yield return go;
				for (int i = go.transform.children.Count - 1; i >= 0; i--)
					if (includeInactive || go.transform.children[i].gameObject.activeSelf) stack.Push(go.transform.children[i].gameObject);
			}
		}

		public static GameObject Find(string path, bool includeInactive = false)
		{
			string[] parts = path.Split('/');
			foreach (GameObject go in All(includeInactive))
			{
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i >= 0 && !(t is null) && t.gameObject.name == parts[i]) { t = t.parent; i--; }
				if (i < 0) return go;
			}
			return null;
		}

		static List<MonoBehaviour> Behaviours()
		{
			return All().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void AwakeTree(GameObject go)
		{
			if (Loading || !go.activeInHierarchy) return;
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray())
				if (!b.awoken && !b.destroyed) { b.awoken = true; Call(b, "Awake", new object[0]); }
			foreach (Transform c in go.transform.children.ToArray()) AwakeTree(c.gameObject);
		}

		public static void Prefab(GameObject go) { go.prefab = true; Roots.Remove(go); }

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator it)
		{
			if (it == null) return null;
			var r = new Routine { owner = owner, it = it };
			Advance(r);
			return new Coroutine();
		}

		static void Advance(Routine r)
		{
			routines.Remove(r);
			try { if (!r.it.MoveNext()) return; }
			catch (Exception e) { Report(e); return; }
			r.wait = r.it.Current;
			r.frame = Time.frameCount;
			WaitForSeconds w = r.wait as WaitForSeconds;
			if (w != null) w.until = Time.time + w.seconds;
			routines.Add(r);
		}

		internal static void ScheduleDestroy(Object obj, float when)
		{
			float t;
			if (!destroys.TryGetValue(obj, out t) || when < t) destroys[obj] = when;
		}

		static void Kill(GameObject go)
		{
			foreach (Transform c in go.transform.children.ToArray()) Kill(c.gameObject);
			foreach (Component c in go.components) c.destroyed = true;
			go.destroyed = true;
		}

		static void DoDestroy(Object obj)
		{
			if (obj.destroyed) return;
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = (Component)obj;
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			go.transform.SetParentLocal(null);
			Roots.Remove(go);
			Kill(go);
		}

		static bool Live(MonoBehaviour b) { return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy; }

		static void Run(string method, List<MonoBehaviour> list)
		{
			foreach (MonoBehaviour b in list)
				if (b.started && Live(b)) Call(b, method, new object[0]);
		}

		public static void Frame()
		{
			Time.deltaTime = Step;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start", new object[0]); }
			// FixedUpdate runs exactly once a frame here; Unity may run it zero or more times a
			// frame to keep its fixed rate.
			Run("FixedUpdate", Behaviours());
			Physics.Step();
			Run("Update", Behaviours());
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); continue; }
				WaitForSeconds w = r.wait as WaitForSeconds;
				if (r.frame != Time.frameCount && (w == null || Time.time >= w.until - 1e-4f)) Advance(r);
			}
			foreach (Invocation inv in Invokes.ToArray())
			{
				if (inv.owner.destroyed) { Invokes.Remove(inv); continue; }
				if (Time.time < inv.next - 1e-4f) continue;
				inv.next += inv.rate;
				if (inv.rate <= 0) Invokes.Remove(inv);
				Call(inv.owner, inv.method, new object[0]);
			}
			Run("LateUpdate", Behaviours());
			GUI.Drawn.Clear();
			Event.current = new Event { mousePosition = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y) };
			// OnGUI runs once a frame here with a single Event; Unity calls it several times a
			// frame, once per GUI event.
			Run("OnGUI", Behaviours());
			foreach (var d in destroys.ToArray())
				if (d.Value <= Time.time + 1e-4f) { destroys.Remove(d.Key); DoDestroy(d.Key); }
			Input.Clear(false);
			// Time always advances by Step here, so a frame is always 0.02 s, while Unity's frame
			// time varies.
			Time.time += Step;
			Time.frameCount++;
			if (pendingLoad != null || pendingIndex >= 0) Load();
		}

		static void Load()
		{
			int index = pendingLoad != null ? Scenes.FindIndex(s => s.Key == pendingLoad) : pendingIndex;
			string asked = pendingLoad ?? pendingIndex.ToString();
			pendingLoad = null;
			pendingIndex = -1;
			if (index < 0 || index >= Scenes.Count)
			{
				Debug.LogError("Level '" + asked + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			foreach (GameObject go in Roots.ToArray()) if (!go.keep) { Roots.Remove(go); Kill(go); }
			foreach (var d in destroys.Keys.ToArray()) if (d.destroyed) destroys.Remove(d);
			Application.loadedLevel = index;
			Application.loadedLevelName = Scenes[index].Key;
			Loading = true;
			try { Scenes[index].Value(); }
			finally { Loading = false; }
			foreach (GameObject go in Roots.ToArray()) AwakeTree(go);
		}

		// Loads a scene at once, as the host does at start.
		public static void LoadNow(string scene) { pendingLoad = scene; Load(); }
	}

	public static class Time
	{
		/// <summary>
		/// timeScale is never read in this stub: time and deltaTime advance by Step whatever it
		/// holds, while Unity scales both by it.
		/// </summary>
		public static float time, deltaTime = Engine.Step, timeScale = 1f;
		public static int frameCount;
	}

	/// <summary>
	/// Only these keys exist in this stub; Unity's KeyCode has many more.
	/// </summary>
	public enum KeyCode { None, A, F1, H, S, Z, Escape, Return, Insert, Delete }

	public static class Input
	{
		public static HashSet<KeyCode> KeysDown = new HashSet<KeyCode>();
		public static bool[] ButtonDown = new bool[3], ButtonUp = new bool[3];
		public static Dictionary<string, float> Axes = new Dictionary<string, float>();
		public static Vector3 mousePosition;

		internal static void Clear(bool all)
		{
			KeysDown.Clear();
			ButtonDown = new bool[3];
			ButtonUp = new bool[3];
			if (all) Axes.Clear();
		}

		public static bool GetKeyDown(KeyCode key) { return KeysDown.Contains(key); }
		public static bool GetMouseButtonDown(int button) { return ButtonDown[button]; }
		public static bool GetMouseButtonUp(int button) { return ButtonUp[button]; }
		/// <summary>
		/// An axis never set reads 0 here, whereas Unity throws for a name missing from its input
		/// settings.
		/// </summary>
		public static float GetAxis(string axisName) { float v; return Axes.TryGetValue(axisName, out v) ? v : 0f; }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed values here; Unity reports the real screen or window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;
		public static void LoadLevel(string name) { Engine.pendingLoad = name; }
		public static void LoadLevel(int index) { Engine.pendingIndex = index; }
		/// <summary>
		/// Quit and OpenURL only log a line here, unlike Unity, which quits the player or opens the
		/// address.
		/// </summary>
		public static void Quit() { Debug.Log("Application.Quit()"); }
		public static void OpenURL(string url) { Debug.Log("Application.OpenURL(" + url + ")"); }
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Only ints, held in memory and cleared by Reset; Unity keeps them on disk between runs
		/// and also stores floats and strings.
		/// </summary>
		public static Dictionary<string, int> Ints = new Dictionary<string, int>();
		public static int GetInt(string key) { int v; return Ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { Ints[key] = value; }
		public static void DeleteAll() { Ints.Clear(); }
	}

	public static class Resources
	{
		public static Object Load(string path) { Object o; return Engine.ResourceTable.TryGetValue(path, out o) ? o : null; }
	}

	public static class Debug
	{
		internal static string last;
		static int repeats;

		// Repeated lines are folded, as Unity's console can collapse them.
		public static void Log(object message)
		{
			string s = message == null ? "Null" : message.ToString();
			if (s == last) { repeats++; return; }
			if (repeats > 0) Console.WriteLine("  (the line above " + repeats + " more times)");
			last = s;
			repeats = 0;
			Console.WriteLine(s);
		}

		public static void LogError(object message) { Engine.Errors++; Log("Error: " + message); }
	}
}
