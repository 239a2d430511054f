/*
 * Scrolls an obstacle left during the run and, once it passes x = 1, spawns one random item prefab
 * 8.6 units ahead at a random height. Start sets the shared itemchil read by the saw and bua
 * scripts.
 */
using UnityEngine;

public class itemcontroller : MonoBehaviour 
{
	public float speed = 1;
	bool OnCreat;
	public static int itemchil;

	// Use this for initialization
	void Start () 
	{
		OnCreat = false;
		// Integer Random.Range excludes the upper bound, so this gives 1 or 2, and Range(1,4)
		// below picks item1 to item3.
		itemchil = UnityEngine.Random.Range (1, 3);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (transform.position.x < -11)
			Destroy (gameObject);
	}
	
	void FixedUpdate()
	{
	
		if(PlayerController.die == false && PlayerController.run == true)
		{
			transform.Translate (Vector3.left * Time.deltaTime * speed);
		}

		if(transform.position.x < 1 && OnCreat ==false && PlayerController.run == true)
		{
			Instantiate(Resources.Load ("item"+UnityEngine.Random.Range(1,4)), new Vector2 (transform.position.x +8.6f, UnityEngine .Random .Range(-2,-1.2f)) ,Quaternion .identity);
			OnCreat = true;
		}
	}
}
