using UnityEngine;

public class perControll : MonoBehaviour
{
	public float speed;

	// Use this for initialization
	void Start () 
	{
		// The effect lives for 0.8 seconds while drifting left.
		Destroy (gameObject, 0.8f);
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.Translate (Vector3.left * Time.deltaTime * speed);
	}
}
