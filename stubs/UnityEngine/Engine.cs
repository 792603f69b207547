// Stand-in for the Unity 4 engine (not Unity): its services, with only the members the game's scripts
// call, and Host, which plays the engine's part for the tests and the example (frames, key presses, GUI
// clicks, scenes). Scenes are not built: loading one only makes it the loaded one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) { object v; return prefs.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static string GetString(string key) { object v; return prefs.TryGetValue(key, out v) && v is string ? (string)v : ""; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
			Host.loaded.Add(name);
		}

		public static void LoadLevelAsync(string name) { LoadLevel(name); }

		public static void Quit() { Host.quit = true; }
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Host.keyDown == key; }
	}

	public static class GUI
	{
		public static bool Button(Rect position, string text) { return Host.clicked == text; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine("Error: " + message); }
	}

	public static class Network
	{
		// Set by the host, as starting a server would.
		public static bool isServer;
	}

	public enum RPCMode { OthersBuffered, All, AllBuffered }

	[AttributeUsage(AttributeTargets.Method)]
	public class RPC : Attribute { }

	public class NetworkView : Behaviour
	{
		static int lastID;
		// The copies of one networked object, one on each player, share their view id.
		public int viewID = ++lastID;
		public bool isMine = true;

		public void RPC(string name, RPCMode mode, params object[] args)
		{
			bool all = mode == RPCMode.All || mode == RPCMode.AllBuffered;
			var views = GameObject.all.SelectMany(g => g.components.OfType<NetworkView>())
				.Where(v => v.viewID == viewID && (all || v != this)).ToList();
			foreach (var v in views)
				foreach (var b in v.gameObject.components.OfType<MonoBehaviour>().ToList())
					if (b) b.Call(name, args, true);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The engine's part, for the tests and the example only: no script calls it.</summary>
	public static class Host
	{
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
			public double time;
		}

		static List<Routine> routines = new List<Routine>();
		static int frame;
		static double now;
		static KeyCode pressed;
		static string click;
		internal static bool inFrame;
		internal static KeyCode keyDown;
		internal static string clicked;

		/// <summary>Scenes loaded since the scene began, in order.</summary>
		public static List<string> loaded = new List<string>();
		public static bool quit;

		/// <summary>Starts an empty scene of that name: every object goes; PlayerPrefs stay.</summary>
		public static void NewScene(string name)
		{
			foreach (var g in GameObject.all.ToList()) Object.Destroy(g);
			routines.Clear();
			now = 0;
			pressed = KeyCode.None;
			click = null;
			loaded.Clear();
			quit = false;
			Network.isServer = false;
			Application.loadedLevelName = name;
		}

		/// <summary>The key goes down in the next frame.</summary>
		public static void PressKey(KeyCode key) { pressed = key; }

		/// <summary>The GUI button of that text is clicked in the next frame.</summary>
		public static void Click(string text) { click = text; }

		/// <summary>Runs frames of the given length until that much time has passed.</summary>
		public static void Run(float seconds, float frameSeconds = 0.1f)
		{
			for (double end = now + seconds - 1e-4; now < end;) Frame(frameSeconds);
		}

		/// <summary>One frame as Unity runs it: wake, Start, Update, coroutines, OnGUI.</summary>
		public static void Frame(float seconds = 0.02f)
		{
			frame++;
			now += seconds;
			Time.deltaTime = seconds;
			Time.time = (float)now;
			keyDown = pressed;
			clicked = click;
			pressed = KeyCode.None;
			click = null;
			inFrame = true;
			try
			{
				foreach (var b in Scripts()) b.Wake();
				foreach (var b in Scripts().Where(b => Live(b) && !b.started)) { b.started = true; b.Call("Start"); }
				foreach (var b in Scripts()) if (Live(b) && b.started) b.Call("Update");
				foreach (var r in routines.ToList())
					if (routines.Contains(r) && frame >= r.frame && now + 1e-4 >= r.time && !Step(r)) routines.Remove(r);
				foreach (var b in Scripts()) if (Live(b)) b.Call("OnGUI");
			}
			finally
			{
				inFrame = false;
				keyDown = KeyCode.None;
				clicked = null;
			}
		}

		static List<MonoBehaviour> Scripts()
		{
			return GameObject.all.ToList().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static bool Live(MonoBehaviour b) { return b && b.awoken && b.enabled && b.gameObject.activeInHierarchy; }

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body)
		{
			var r = new Routine { owner = owner, body = body };
			if (Step(r)) routines.Add(r);
		}

		internal static void StopCoroutines(MonoBehaviour owner) { routines.RemoveAll(r => r.owner == owner); }

		// Runs to the next yield: null waits a frame, WaitForSeconds that much frame time.
		static bool Step(Routine r)
		{
			if (!r.owner || !r.owner.gameObject.activeInHierarchy || !r.body.MoveNext()) return false;
			var wait = r.body.Current as WaitForSeconds;
			r.frame = frame + 1;
			r.time = now + (wait == null ? 0 : wait.seconds);
			return true;
		}
	}
}
