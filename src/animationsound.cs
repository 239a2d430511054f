using UnityEngine;

public class animationsound : MonoBehaviour {

	Animator ani;

	// Use this for initialization
	void Start () 
	{
		ani = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Unmuted, the icon animates and the music plays.
		if (AudioController.mute == false) 
		{
			ani.SetBool ("run",true);
			AudioController.Play(0);
		}
		else 
		{
			ani.SetBool ("run",false);
			AudioController.Pause(0);
		}
	}
}
