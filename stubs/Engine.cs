// Stand-in for the engine's player loop, Time, Application, Resources, Input and PlayerPrefs
// (Unity itself is not here). Engine is the host's side: it registers scene builders and prefabs
// and runs frames of game time. Each frame: FixedUpdate every 0.02 s of scaled time, then trigger
// checks, then Update, then waiting coroutines, then destroys and the level load at its end. A run
// that leaves a newly loaded scene also runs that scene's first frame, as a scene is drawn only after
// it. It does not render, play sound, read devices or load scene files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1f / 60;
		const float FixedStep = 0.02f;
		internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public double resumeAt;
			public bool stopped;
		}

		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly Dictionary<GameObject, double> destroyAt = new Dictionary<GameObject, double>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static string levelToLoad;
		static bool loaded;
		internal static double time, fixedTime;

		/// <summary>The builder makes the scene's objects when Application.LoadLevel names it.</summary>
		public static void RegisterScene(string name, Action build) => scenes[name] = build;

		/// <summary>Takes the object out of the scene; Resources.Load returns it by that name.</summary>
		public static void RegisterPrefab(string name, GameObject prefab)
		{
			foreach (Transform t in prefab.transform.GetComponentsInChildren<Transform>()) sceneObjects.Remove(t.gameObject);
			prefabs[name] = prefab;
		}

		/// <summary>Finishes what was asked between frames, runs frames for that much game time, then the first frame of a scene just loaded.</summary>
		public static void Run(float seconds)
		{
			EndFrame();
			for (int n = (int)Math.Round(seconds / FrameTime); n > 0; n--) Frame();
			while (loaded) Frame();
		}

		static void Frame()
		{
			loaded = false;
			float dt = FrameTime * Time.timeScale;
			time += dt;
			while (fixedTime + FixedStep <= time + 1e-6)
			{
				fixedTime += FixedStep;
				Time.deltaTime = FixedStep;
				Send("FixedUpdate");
				Physics();
			}
			Time.deltaTime = dt;
			Send("Update");
			routines.RemoveAll(r => r.stopped || !r.owner);
			foreach (Routine r in routines.ToArray()) if (!r.stopped && r.owner && r.resumeAt <= time) Step(r);
			EndFrame();
		}

		static MonoBehaviour[] Behaviours() => sceneObjects.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();

		static void Send(string message)
		{
			MonoBehaviour[] all = Behaviours();
			foreach (MonoBehaviour b in all) if (!b.started && b.Live) { b.started = true; Call(b, "Start"); }
			foreach (MonoBehaviour b in all) if (b.started && b.Live) Call(b, message);
		}

		static MethodInfo Message(Type type, string name)
		{
			if (!messages.TryGetValue((type, name), out MethodInfo m)) messages[(type, name)] = m = type.GetMethod(name, AnyInstance);
			return m;
		}

		static void Call(MonoBehaviour b, string name, params object[] args) =>
			Message(b.GetType(), name)?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);

		internal static void StartRoutine(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine r = new Routine { owner = owner, name = name, body = body };
			routines.Add(r);
			Step(r);
		}

		static void Step(Routine r)
		{
			if (!r.body.MoveNext()) r.stopped = true;
			else r.resumeAt = time + (r.body.Current is WaitForSeconds w ? w.seconds : 0);
		}

		static bool TakesTriggers(GameObject go) => go.components.OfType<MonoBehaviour>()
			.Any(b => Message(b.GetType(), "OnTriggerEnter") != null || Message(b.GetType(), "OnTriggerStay") != null);

		/// <summary>
		/// Rigidbodies move by their velocity; then every enabled collider of an object whose scripts
		/// take trigger messages is checked against all others. Overlap is distance under the sum of
		/// their sizes: Enter on the first step of an overlap, Stay on later ones, to both objects.
		/// </summary>
		static void Physics()
		{
			GameObject[] live = sceneObjects.Where(g => g.activeInHierarchy).ToArray();
			foreach (GameObject g in live)
			{
				Rigidbody body = g.GetComponent<Rigidbody>();
				if (body != null) g.transform.position = g.transform.position + body.velocity * FixedStep;
			}
			Collider[] all = live.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled).ToArray();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> found = new List<(Collider, Collider)>();
			foreach (Collider a in all.Where(c => TakesTriggers(c.gameObject)))
				foreach (Collider b in all)
				{
					if (a.gameObject == b.gameObject) continue;
					float reach = a.size + b.size;
					if ((a.transform.position - b.transform.position).sqrMagnitude >= reach * reach) continue;
					(Collider, Collider) pair = a.id < b.id ? (a, b) : (b, a);
					if (now.Add(pair)) found.Add(pair);
				}
			foreach ((Collider a, Collider b) in found)
			{
				string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				Tell(a.gameObject, message, b);
				Tell(b.gameObject, message, a);
			}
			touching = now;
		}

		static void Tell(GameObject go, string message, Collider other)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToArray()) if (b.Live) Call(b, message, other);
		}

		static void EndFrame()
		{
			foreach (KeyValuePair<GameObject, double> d in destroyAt.ToArray()) if (d.Value <= time) Remove(d.Key);
			if (levelToLoad == null) return;
			string level = levelToLoad;
			levelToLoad = null;
			foreach (GameObject go in sceneObjects.ToArray()) Remove(go);
			routines.Clear();
			touching.Clear();
			scenes[level]();
			loaded = true;
		}

		static void Remove(GameObject go)
		{
			foreach (Transform t in go.transform.GetComponentsInChildren<Transform>())
			{
				t.gameObject.destroyed = true;
				foreach (Component c in t.gameObject.components) c.destroyed = true;
				sceneObjects.Remove(t.gameObject);
				destroyAt.Remove(t.gameObject);
			}
			go.transform.parent?.children.Remove(go.transform);
		}
	}

	public static class Time
	{
		/// <summary>In Update, frame time × timeScale; in FixedUpdate, 0.02.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	/// <summary>Waits that much scaled time, so it freezes while timeScale is 0.</summary>
	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		public static string identifier => "com.example.zombieshooter";

		/// <summary>At the end of the frame every object of the scene is destroyed and the named scene built.</summary>
		public static void LoadLevel(string name) => Engine.levelToLoad = name;

		/// <summary>There is no browser here: prints the address.</summary>
		public static void OpenURL(string url) => Console.WriteLine("open " + url);
	}

	public static class Resources
	{
		public static Object Load(string path) => Engine.prefabs.TryGetValue(path, out GameObject prefab) ? prefab : null;
	}

	public static class Input
	{
		/// <summary>The device's tilt, which the host sets.</summary>
		public static Vector3 acceleration { get; set; }
	}

	/// <summary>Kept in PlayerPrefs.txt in the working directory, one "key value" a line.</summary>
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";

		static Dictionary<string, int> Load() => !System.IO.File.Exists(File) ? new Dictionary<string, int>()
			: System.IO.File.ReadAllLines(File).Select(l => l.Split(' ')).ToDictionary(p => p[0], p => int.Parse(p[1]));

		public static int GetInt(string key) => Load().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> all = Load();
			all[key] = value;
			System.IO.File.WriteAllLines(File, all.Select(p => p.Key + " " + p.Value));
		}
	}
}
