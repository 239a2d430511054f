using UnityEngine;
using UnityEngine.UI;

public class bestText : MonoBehaviour {

	public GUIText text;

	// Use this for initialization
	void Start () 
	{
		// A stored 0 is treated as no record yet and replaced by this score.
		if (PlayerPrefs.GetInt ("highScore") == 0)
			PlayerPrefs.SetInt ("highScore", PlayerController.score);
	
		if(PlayerPrefs.GetInt ("highScore") < PlayerController.score)
			PlayerPrefs.SetInt ("highScore", PlayerController.score);

			// PlayerController.score is static, so this reads the last run's score after the scene
			// change.
			text.text =  "Best: "+PlayerPrefs.GetInt ("highScore");
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
