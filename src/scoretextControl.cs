using UnityEngine;
using UnityEngine.UI;

public class scoretextControl : MonoBehaviour 
{
	public GUIText scoretext;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The score is hidden once the player dies.
		if (PlayerController.die == false)
			scoretext.text = "Score: " + PlayerController.score;
		else
			scoretext.text = string.Empty;
	
	}
}
