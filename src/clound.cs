/*
 * Scrolls a cloud left while the run is live, spawns the next cloud 11 units to its right once it
 * passes x = 0, and destroys itself past x = -9.
 */
using UnityEngine;

public class clound : MonoBehaviour 
{
	public float speed = 1;
	bool OnCreat;

	// Use this for initialization
	void Start () 
	{
		OnCreat = false;
	}
	
	// Update is called once per frame
	void FixedUpdate ()
	{

		if(PlayerController.die == false && PlayerController.run == true)
		{
			transform.Translate (Vector3.left * Time.deltaTime * speed);
		}
		
		// OnCreat makes each cloud spawn exactly one successor, forming an endless chain.
		if(transform.position.x < 0 && OnCreat ==false)
		{
			Instantiate(Resources.Load ("clound"), new Vector2 (transform.position.x +11, transform.position.y) ,Quaternion .identity);
			OnCreat = true;
		}
		
		
		if(transform.position.x < -9)
		{
			Destroy(gameObject);
		}
	}
}
