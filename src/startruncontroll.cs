/*
 * Moves the start-screen character right until it is 3 units left of the select object, then makes
 * one jump by turning gravity on and adding force. Touching the select trigger parents it there,
 * spins the play button, and loads Play after 1.5 seconds.
 */
using UnityEngine;

public class startruncontroll : MonoBehaviour 
{
	Animator ani;
	GameObject select;
	int count;

	// Use this for initialization
	void Start () 
	{
		ani = GetComponent<Animator> ();
		select = GameObject.FindGameObjectWithTag ("select");
		count = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (transform.position.x < select.transform.position.x - 3)
			transform.Translate (Vector3.right * Time.deltaTime * 3);
		else {
				// count makes the jump force apply only once, though Update keeps reaching this
				// branch.
				if(count==0)
				{
				ani.SetBool ("isrun", false);
				GetComponent<Rigidbody2D>().gravityScale =1;
				GetComponent<Rigidbody2D>().AddForce (new Vector2(150,350));
					count++;
				}
			}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "select") 
		{
			GetComponent<Rigidbody2D>().isKinematic = true;
			transform.parent = col.gameObject.transform;
			Invoke ("playgame",1.5f);

			col.gameObject.GetComponent<Rigidbody2D>().gravityScale = 0.5f;
            Playbutton.run = true;
        }
		
	}

	void playgame()
	{
		Application.LoadLevel ("Play");
	}
}
