using UnityEngine;
using UnityEngine.UI;

public class textsize : MonoBehaviour 
{
	public int textsize1;
	public GUIText text;
	// Use this for initialization
	void Start () 
	{
		// Integer division: heights below 376 give a scale of 0, and 751 gives 1.
		text.fontSize =textsize1 * (Screen.height / 376);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
