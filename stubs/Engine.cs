// Stand-in for Unity: the frame loop, scenes and input that the engine runs; the start and tests drive it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject> ();
		public static string scene;
		internal static string level;
		public static bool tap, quit;
		public static KeyCode down, up;
		static int frame;
		static List<(int at, Action run)> later = new List<(int, Action)> ();

		internal static void Later (float delay, Action run) => later.Add ((frame + (int) Math.Round (delay / Time.deltaTime), run));

		// One frame: Start, FixedUpdate, the frame's contacts and clicks, Update, then the due Invoke calls
		// and Destroys, then a pending LoadLevel; the input set before it lasts this frame.
		public static void Step (Action events = null)
		{
			foreach (var s in objects.SelectMany (o => o.GetComponents<AudioSource> ()).Where (s => !s.loop))
				s.Stop ();
			Run ("FixedUpdate");
			events?.Invoke ();
			Run ("Update");
			frame++;
			foreach (var l in later.Where (l => l.at <= frame).ToList ())
			{
				later.Remove (l);
				l.run ();
			}
			if (level != null)
				Load (level);
			tap = false;
			down = up = KeyCode.None;
		}

		static IEnumerable<MonoBehaviour> Live () => objects.Where (o => o.activeInHierarchy).SelectMany (o => o.GetComponents<MonoBehaviour> ()).Where (b => b.enabled).ToList ();

		static void Run (string message)
		{
			// A script made during another's Start is started before any Update.
			List<MonoBehaviour> fresh;
			while ((fresh = Live ().Where (b => !b.started).ToList ()).Count > 0)
				foreach (var b in fresh)
				{
					b.started = true;
					b.Message ("Start");
				}
			foreach (var b in Live ())
				if (b.enabled && b.gameObject.activeInHierarchy && objects.Contains (b.gameObject))
					b.Message (message);
		}

		// Registers a prefab for Resources.Load: the object leaves the scene and is kept to be cloned.
		public static void Prefab (string path, GameObject prefab)
		{
			Object.Destroy (prefab);
			prefabs [path] = prefab;
		}

		// Removes every object not kept by DontDestroyOnLoad and builds the scene registered under name.
		public static void Load (string name)
		{
			foreach (var o in objects.Where (o => !o.kept && o.transform.parent == null).ToList ())
				Object.Destroy (o);
			scene = name;
			level = null;
			scenes [name] ();
		}

		// Empties the world, for a test that starts from nothing.
		public static void Clear ()
		{
			objects.Clear ();
			later.Clear ();
			PlayerPrefs.ints.Clear ();
			level = null;
			quit = false;
		}
	}
}
