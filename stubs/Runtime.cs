// Stand-in for Unity's runtime services and plain components: application, input, time, screen, saved
// ints, resources, log, sound, animator, texts and sprites. It draws and sounds nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		None,
		Escape
	}

	public static class Application
	{
		public static void LoadLevel (string name) => Engine.level = name;
		/// <summary>
		/// Prints the address instead of opening it, as Unity would.
		/// </summary>
		public static void OpenURL (string url) => Console.WriteLine ("open " + url);
		public static void Quit () => Engine.quit = true;
	}

	public static class Input
	{
		public static bool GetMouseButtonDown (int button) => button == 0 && Engine.tap;
		public static bool GetKeyDown (KeyCode key) => Engine.down == key;
		public static bool GetKeyUp (KeyCode key) => Engine.up == key;
	}

	public static class Time
	{
		/// <summary>
		/// A fixed step of 0.02 s for every frame, where Unity measures each frame's own duration.
		/// </summary>
		public const float deltaTime = 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed value; Unity reports the actual screen's height.
		/// </summary>
		public static int height = 752;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) => ints.GetValueOrDefault (key);
		public static void SetInt (string key, int value) => ints [key] = value;
	}

	public static class Resources
	{
		public static Object Load (string path) => Engine.prefabs.GetValueOrDefault (path);
	}

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
	}

	// A source that does not loop plays for the frame that started it.
	public class AudioSource : Behaviour
	{
		public bool loop, isPlaying;
		public void Play () => isPlaying = true;
		public void Pause () => isPlaying = false;
		public void Stop () => isPlaying = false;
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		public void SetBool (string name, bool value) => bools [name] = value;
		public bool GetBool (string name) => bools.GetValueOrDefault (name);
		internal override void Relink (Dictionary<Object, Object> map) => bools = new Dictionary<string, bool> (bools);
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public int fontSize;
	}
}
