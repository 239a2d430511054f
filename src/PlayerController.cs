/*
 * Drives the player. The first tap starts the run, later taps jump, landing on Ground scores, and
 * falling or touching bua or saw objects kills. The static die, run and score flags are read by
 * the scrolling, spawning and text scripts. A death sets up its effect once and shows the
 * game-over prefab a second later.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour 
{
	public static bool die;
	public static int score;
    public static bool run;
	/// <summary>
	/// 1 means a knock-back death; 2, set by a saw, hides the sprite and spawns head and body
	/// pieces.
	/// </summary>
	private int countdie;
	/// <summary>
	/// Jumps since the last landing; taps jump only while it is 0 or 1, allowing two jumps, and
	/// death sets it to 3 to block taps.
	/// </summary>
	private int count;
	private int counttime;
	Animator ani;
	/// <summary>
	/// True when neither downward ray below the feet hits anything; touching Ground while it is
	/// true counts as death, not a landing.
	/// </summary>
	bool vacham;
	bool combo;
	public float highjump =1 ;

	public GameObject Cam;

	// Use this for initialization
	void Start () 
	{
		countdie = 1;
        run = false;
		combo = false;
		count = 0;
		score = 0;
		ani = GetComponent<Animator> ();
		ani.SetBool ("isrun", true);
		die = false;
		vacham = false;
		counttime = 0;
        AudioController.Play(0);

    }
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetKeyUp(KeyCode.Escape) && run == false)
			Application.LoadLevel("start");
        
        // The first tap does not jump: run is still false when the jump branch is checked, and is
        // only set afterwards.
        if (Input.GetMouseButtonDown(0) && count <=1)
        {

            if (run == true )
            {
                AudioController.Play(1);

                ani.SetBool("isjump", true);
                ani.SetBool("isrun", false);
                // Zeroing velocity first gives every jump the same height, whatever the fall speed
                // at the time of the tap.
                GetComponent<Rigidbody2D>().velocity = Vector3.zero;
                GetComponent<Rigidbody2D>().AddForce(new Vector2(0, highjump));
                count++;

            }
            if (run == false)
            {
                run = true;
                Destroy(GameObject.Find("tab"));
            }
        }


        // Before the first tap, nothing below runs: no death check and no ground probing.
        if (run == false)
            return;

        if(Input.GetKeyUp(KeyCode.Escape))
            Application.LoadLevel("Play");

        // Falling below y = -3.5 kills; going kinematic stops the body falling further.
        if (transform.position.y < -3.5f)
		{
			die = true ;
			GetComponent<Rigidbody2D>().isKinematic  =true;
		}

		if(die==true)
		{
			// counttime makes this setup run on the first death frame only; the branch returns
			// every frame after.
			if(counttime==0)
			{ 
				GetComponent<CircleCollider2D>().isTrigger = true;
				ani.SetBool("isrun",false);
				ani.SetBool("isjump",false);
				ani.SetBool("isdie",true);
				GameObject.Find ("Main Camera").GetComponent<shakeController> ().enabled = true;

				if(countdie==1)
				{ 
					GetComponent<Rigidbody2D>().velocity = Vector3.zero;
					GetComponent<Rigidbody2D>().AddForce(new Vector2(-100,250));
				}

				if(countdie==2)
				{
					GetComponent<SpriteRenderer>().enabled = false;
					Instantiate (Resources.Load("head"),transform.position,Quaternion.identity);
					Instantiate (Resources.Load("body"),transform.position,Quaternion.identity);
				}
			    count = 3;
				AudioController.Play(2);
				Cam.GetComponent<BoxCollider>().enabled = true;
				// The camera BoxCollider enabled above is switched off again inside Gameover.
				Invoke("Gameover",1);
			}
			counttime++;
			return;
		}


		// The rays start 0.2 units either side of centre and 0.6 below it, and reach 1 unit down;
		// a hit by either clears vacham.
		Vector2 linecast = new Vector2 (transform.position.x + 0.2f, transform.position.y -0.6f);
		RaycastHit2D hi = Physics2D.Raycast (linecast,Vector2.down,1);

		Vector2 linecast1 = new Vector2 (transform.position.x - 0.2f, transform.position.y -0.6f);
		RaycastHit2D hi1 = Physics2D.Raycast (linecast1,Vector2.down,1);
		
		if(hi.collider != null || hi1.collider!= null)
		{
			vacham = false;
		}

		if(hi.collider == null && hi1.collider==null )
		{
			vacham = true;
		}
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.tag == "Ground") 
		{
			if(vacham ==false)
			{
				count = 0 ;
				ani.SetBool ("isjump", false);
				ani.SetBool ("isrun", true);

				// Inside a per trigger a landing scores 2, plays clip 3 and spawns the per effect;
				// otherwise it scores 1 with clip 4.
				if(combo == false)
				{
					score++;
					AudioController.Play(4);
				}

				if(combo == true)
				{
					score=score+2;
					AudioController.Play(3);
					Instantiate (Resources.Load("per"), new Vector2(transform.position.x,transform.position.y-0.31f), Quaternion.identity);
				}
			}

			if(vacham == true)
			    die =true;
		}

		if (col.gameObject.tag == "Finish") 
		{
			ani.SetBool ("isjump", false);
			ani.SetBool ("isrun", true);
			count = 0 ;
		}
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.tag == "bua")
			die = true;

		// The saw sets the split death style before die, so the next Update takes the
		// head-and-body branch.
		if (col.gameObject.tag == "saw") 
		{
			countdie = 2;
			die = true;
		
		}
	}

	/// <summary>
	/// combo follows whether the player is inside a per trigger: Stay sets it and Exit clears it.
	/// </summary>
	void OnTriggerStay2D (Collider2D col)
	{
		if (col.gameObject.tag == "per") 
			combo = true;
	}

	void OnTriggerExit2D (Collider2D col)
	{
		if (col.gameObject.tag == "per") 
			combo = false;
	}

	void Gameover()
	{
	    Instantiate (Resources.Load ("Gameover"));
		Cam.GetComponent<BoxCollider>().enabled = false;
	}
}
