using UnityEngine;
using UnityEngine.UI;

public class textover : MonoBehaviour 
{
	public GUIText scoretext;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Shows the final static score from the finished run.
        scoretext.text = "Score: " + PlayerController.score;
    }
}
