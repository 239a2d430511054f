/*
 * Keeps one shared array of the AudioSource components on a persistent object, so any script can
 * play, pause or stop a clip by its index.
 */
using UnityEngine;
using UnityEngine.UI;

public class AudioController : MonoBehaviour
{
	static AudioSource[] audi = null;
	public static bool mute;

	// Use this for initialization
	void Start ()
	{
		DontDestroyOnLoad (this.gameObject);

		audi = GetComponents<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public static void Play (int index)
	{
		// mute blocks only Play; Pause and Stop still act while muted.
		if (mute == true)
			return;
		if (!audi [index].isPlaying) {
			audi [index].Play ();
		}
	}

	public static void Pause (int index)
	{
		if (audi [index].isPlaying) {
			audi [index].Pause ();
		}
	}

	public static void Stop (int index)
	{
		if (audi [index].isPlaying) {
			audi [index].Stop ();
		}
	}
}
