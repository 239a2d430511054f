/*
 * Handles clicks on game-over buttons, choosing the action from the clicked object's name: reload
 * Play, go to start, or open the store page, each with click sound 5.
 */
using UnityEngine;

public class GameoverController : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnMouseUp()
	{
		if (this.name == "RePlay") 
		{
			Application.LoadLevel("Play");
			AudioController.Play(5);
		}
		if (this.name == "back") 
		{
			Application.LoadLevel ("start");
			AudioController.Play(5);
		}

		if (this.name == "Rate") 
		{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game");
			AudioController.Play(5);
		}
	}
}
