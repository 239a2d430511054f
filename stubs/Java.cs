// Stand-ins for the Java classes that the game reaches through the bridge: Unity's UnityPlayer and the
// game's Android plugin com.game.setting.GamePlay, an SDK service that can't be had here.
using System;
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static AndroidJavaObject currentActivity = new AndroidJavaObject ("android.app.Activity");
	}
}

namespace com.game.setting
{
	public class GamePlay
	{
		// Set by a test's own call only: the plugin then answers with an error.
		public static bool fail;

		public static void config (AndroidJavaObject activity, AndroidJavaProxy listener) => listener.Invoke (fail ? "OnErrorListener" : "OnFinishedListener", null);
		public static void showTest (AndroidJavaObject activity, string text) => Console.WriteLine (text);
	}
}
