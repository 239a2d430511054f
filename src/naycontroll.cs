/*
 * Spins the object each physics step and bounces it upward whenever it enters a Ground trigger.
 */
using UnityEngine;

public class naycontroll : MonoBehaviour
{

	void FixedUpdate ()
	{

		transform.Rotate (new Vector3 (0, 0, 8));

	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if(col.gameObject.tag == "Ground")
		{
			GetComponent<Rigidbody2D>().velocity = Vector3.zero;
			GetComponent<Rigidbody2D>().AddForce (new Vector2(0,350));
		}

	}
}
