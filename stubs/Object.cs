// Stand-in for Unity's objects: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public static Object Instantiate (Object original)
		{
			var map = new Dictionary<Object, Object> ();
			// Casts to GameObject, so only whole objects clone here; Unity also accepts a
			// component and clones its object.
			var go = ((GameObject) original).Copy (map);
			go.name += "(Clone)";
			foreach (var c in map.Values.OfType<Component> ())
				c.Relink (map);
			return go;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			var go = (GameObject) Instantiate (original);
			go.transform.position = position;
			return go;
		}

		/// <summary>
		/// Removes the object at once and handles only GameObjects, with their children; Unity
		/// waits until the end of the frame and also destroys components.
		/// </summary>
		public static void Destroy (Object o)
		{
			if (o is GameObject go)
			{
				Engine.objects.Remove (go);
				foreach (var t in go.transform.children)
					Destroy (t.gameObject);
			}
		}

		public static void Destroy (Object o, float delay) => Engine.Later (delay, () => Destroy (o));

		public static void DontDestroyOnLoad (Object o) => ((GameObject) o).kept = true;
	}

	public class GameObject : Object
	{
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		internal bool kept;
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public Transform transform => (Transform) components [0];
		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () => GetComponents<T> ().FirstOrDefault ();
		public T [] GetComponents<T> () => components.OfType<T> ().ToArray ();

		public void SendMessage (string method, object value = null)
		{
			foreach (var b in GetComponents<MonoBehaviour> ())
				b.Message (method, value);
		}

		public static GameObject Find (string name) => Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.name == name);
		public static GameObject FindGameObjectWithTag (string tag) => Engine.objects.FirstOrDefault (o => o.activeInHierarchy && o.tag == tag);

		internal GameObject Copy (Dictionary<Object, Object> map)
		{
			var go = new GameObject (name) { tag = tag, activeSelf = activeSelf };
			map [this] = go;
			go.components = components.Select (c => (Component) (map [c] = c.Copy ())).ToList ();
			foreach (var t in transform.children)
				t.gameObject.Copy (map);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public string tag => gameObject.tag;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		public T [] GetComponents<T> () => gameObject.GetComponents<T> ();

		internal Component Copy () => (Component) MemberwiseClone ();

		// Points the copy's references to parts of the original at the matching parts of the clone.
		internal virtual void Relink (Dictionary<Object, Object> map)
		{
			for (var t = GetType (); t != typeof (Object); t = t.BaseType)
				foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue (this) is Object o && map.TryGetValue (o, out var n))
						f.SetValue (this, n);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string method, float delay) => Engine.Later (delay, () =>
		{
			if (Engine.objects.Contains (gameObject))
				Message (method);
		});

		internal void Message (string method, object value = null)
		{
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (this, m.GetParameters ().Length == 0 ? null : new [] { value });
		}
	}

	public class Transform : Component
	{
		Transform up;
		internal List<Transform> children = new List<Transform> ();
		Vector3 local;
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			// World position is the parent's plus the local offset, without the rotation and scale
			// that Unity applies.
			get => up == null ? local : up.position + local;
			set => local = up == null ? value : value - up.position;
		}

		// Keeps the world position, as Unity does.
		public Transform parent
		{
			get => up;
			set
			{
				var p = position;
				up?.children.Remove (this);
				up = value;
				up?.children.Add (this);
				position = p;
			}
		}

		/// <summary>
		/// Moves in the parent's axes and ignores rotation, where Unity by default moves along the
		/// object's own axes.
		/// </summary>
		public void Translate (Vector3 v) => local = local + v;
		public void Rotate (Vector3 v) => localEulerAngles = localEulerAngles + v;

		internal override void Relink (Dictionary<Object, Object> map)
		{
			base.Relink (map);
			children = children.Select (t => (Transform) map [t]).ToList ();
		}
	}
}
