/*
 * Moves the object toward targetpositon at speed units per second, then enables its BoxCollider2D
 * and switches itself off on arrival.
 */
using UnityEngine;

public class movetoControll : MonoBehaviour {

	public Vector2 targetpositon;
	public float speed;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!Mathf.Approximately(transform.position.x, targetpositon.x) || !Mathf.Approximately(transform.position.y, targetpositon.y))
		{
			// MoveTowards never overshoots, so the position reaches the target and the else branch
			// runs.
			transform.position = Vector3.MoveTowards(transform.position,targetpositon, Time.deltaTime * speed);
		}
		else 
		{
				GetComponent<BoxCollider2D>().enabled = true;
				GetComponent<movetoControll>().enabled = false;
			}
	}
}
