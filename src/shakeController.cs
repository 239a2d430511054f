using UnityEngine;

public class shakeController : MonoBehaviour 
{
	public float time = 0.3f;
	public float power = 0.1f;
	Vector3 place;
	float count;

	// Use this for initialization
	void Start () 
	{
		place = transform.position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Shakes around the place it had for the given time, then puts the camera back there and
		// disables itself.
		count += Time.deltaTime;
		if (count < time)
		{
			transform.position = place + new Vector3 (Random.Range (-power, power), Random.Range (-power, power), 0);
		}
		else
		{
			transform.position = place;
			count = 0;
			enabled = false;
		}
	}
}
