using UnityEngine;

public class bodydiecontroll : MonoBehaviour 
{
	public Vector2 luc;

	// Use this for initialization
	void Start () {
		// Pieces are removed after one second regardless of where they land.
		Destroy (gameObject, 1);
		GetComponent<Rigidbody2D> ().AddForce (luc);
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,0,7));
	}
}
