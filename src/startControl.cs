/*
 * Handles start-screen clicks by object name: Play spawns the run1 prefab once, Rate opens the
 * store page, and sound toggles the shared mute flag.
 */
using UnityEngine;

public class startControl : MonoBehaviour 
{
	bool click;
	// Use this for initialization
	void Start () 
	{
		click = false;
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	void OnMouseUp()
	{
		if (this.name == "Play" && click == false) 
		{
			Instantiate(Resources.Load ("run1"));
			click = true;
			AudioController.Play(5);
		}

		if (this.name == "Rate") 
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
			AudioController.Play(5);
		}

		if (this.name == "sound") 
		{
			if(AudioController.mute == true)
				AudioController.mute =false;
			else
				AudioController.mute =true;
			// The toggle happens first, so the click sound plays only when sound has just been
			// turned back on.
			AudioController.Play(5);
		}
	}
}
