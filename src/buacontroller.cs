using UnityEngine;

public class buacontroller : MonoBehaviour 
{

	public buacontroller ()
	{
	}
	
	// Use this for initialization
	void Start () 
	{
		// Each hammer starts at a random tilt from -45 up to -36, since the int range excludes the
		// upper bound.
		transform.localEulerAngles = new Vector3 (0,0,Random.Range (-45, -35));
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shown only when this item roll chose 2; the script disables itself so the choice is made
		// once.
		if(itemcontroller.itemchil == 2)
		{
			gameObject.SetActive(true);
			GetComponent<buacontroller>().enabled = false;
		}
		
		if(itemcontroller.itemchil != 2)
		{
			gameObject.SetActive(false);
			GetComponent<buacontroller>().enabled = false;
		}
	}
}
