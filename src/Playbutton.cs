using UnityEngine;

public class Playbutton : MonoBehaviour 
{

    /// <summary>
    /// Set by startruncontroll when the runner lands on the button; reset each scene start.
    /// </summary>
    public static bool run;

	// Use this for initialization
	void Start () 
	{
        run = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
        if (run == true)
        {
            transform.Rotate(new Vector3(0,0, -7));
        }


    }
}
