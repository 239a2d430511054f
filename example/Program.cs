// The start: does the engine's part for the game. It registers the scenes and prefabs with just what the
// scripts read, loads "start", then runs each command read from standard input and prints what a screen
// would show: the scene, the active objects, the texts and the playing sounds.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public class Program
{
	/// <summary>
	/// The key pressed by the last key command; the next command reports it as released. A press
	/// and its release therefore land in two successive commands' first frames, as with key Escape
	/// followed by wait 0.02.
	/// </summary>
	static KeyCode release;

	static void Main ()
	{
		// Prefabs and scenes must be registered before the first Load, which runs the start
		// scene's builder at once.
		Register ();
		Engine.Load ("start");
		// Stops at the end of input or once Application.Quit has set Engine.quit; each command
		// prints one status line.
		for (var line = Console.ReadLine (); line != null && !Engine.quit; line = Console.ReadLine ())
			Console.WriteLine (Do (line));
	}

	// tap, key NAME, click NAME, hit A B, stay A B, leave A B, wait S.
	public static string Do (string line)
	{
		// Words are split on single spaces and read only where needed, so a missing name fails
		// only when its frame runs; any unknown first word falls through to Touch.
		var w = line.Split (' ');
		Action events = null;
		var frames = 1;
		// Engine.Step clears tap, down and up after each frame, so input set here is seen only in
		// the command's first frame.
		Engine.up = release;
		release = KeyCode.None;
		switch (w [0])
		{
			case "tap":
				Engine.tap = true;
				break;
			case "key":
				Engine.down = release = Enum.Parse<KeyCode> (w [1]);
				break;
			case "click":
				// Runs in the first frame, between FixedUpdate and Update; Find gives null for a
				// missing or inactive name, and the call then throws.
				events = () => GameObject.Find (w [1]).SendMessage ("OnMouseUp");
				break;
			case "wait":
				// Seconds become whole frames of 0.02 s: wait 1.1 gives 55 Steps, while every
				// other command runs one.
				frames = (int) Math.Round (float.Parse (w [1], CultureInfo.InvariantCulture) / Time.deltaTime);
				break;
			default:
				events = () => Touch (w [0], GameObject.Find (w [1]), GameObject.Find (w [2]));
				break;
		}
		for (var i = 0; i < frames && !Engine.quit; i++)
			Engine.Step (i == 0 ? events : null);
		// The status line lists the active objects in creation order, then every GUIText text on
		// them, then the indices of the Audio clone's sources still playing, such as sounds: 0
		// while only the looping music plays.
		var live = Engine.objects.Where (o => o.activeInHierarchy).ToList ();
		// Without an active Audio(Clone) the sound list is empty rather than failing.
		var sounds = GameObject.Find ("Audio(Clone)")?.GetComponents<AudioSource> () ?? new AudioSource [0];
		return Engine.scene + ": " + string.Join (", ", live.Select (o => o.name))
			+ " | " + string.Join (" | ", live.SelectMany (o => o.GetComponents<GUIText> ()).Select (t => t.text))
			+ " | sounds:" + string.Concat (Enumerable.Range (0, sounds.Length).Where (i => sounds [i].isPlaying).Select (i => " " + i));
	}

	// Where either collider is a trigger both get the trigger message with the other's collider, else a collision.
	static void Touch (string kind, GameObject a, GameObject b)
	{
		// Both objects need a Collider2D, otherwise the trigger check dereferences null.
		Collider2D ca = a.GetComponent<Collider2D> (), cb = b.GetComponent<Collider2D> ();
		if (kind == "hit" && !ca.isTrigger && !cb.isTrigger)
		{
			a.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = b });
			b.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = a });
			return;
		}
		// Any kind other than hit or stay, leave included, sends the exit message.
		var message = kind == "hit" ? "OnTriggerEnter2D" : kind == "stay" ? "OnTriggerStay2D" : "OnTriggerExit2D";
		a.SendMessage (message, cb);
		b.SendMessage (message, ca);
	}

	/// <summary>
	/// Position is set before the parent, and the parent setter keeps world position, so x and y
	/// are world coordinates even for a child.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject (name) { tag = tag };
		go.transform.position = new Vector3 (x, y);
		go.transform.parent = parent?.transform;
		return go;
	}

	static GUIText Text (string name, GameObject parent = null)
	{
		var text = Make (name, 0, 4, parent).AddComponent<GUIText> ();
		var size = text.gameObject.AddComponent<textsize> ();
		size.textsize1 = 16;
		size.text = text;
		return text;
	}

	static GameObject Part (GameObject item, string tag)
	{
		// The part is tagged with its own name and sits 0.8 above its item's origin as a trigger
		// circle.
		var part = Make (tag, 0, 0.8f, item, tag);
		part.AddComponent<CircleCollider2D> ().isTrigger = true;
		return part;
	}

	/// <summary>
	/// Each prefab is built in the scene and then taken out by Engine.Prefab, so Resources.Load
	/// finds it but GameObject.Find does not. The scene entries are builders that Engine.Load runs.
	/// </summary>
	public static void Register ()
	{
		var audio = Make ("Audio");
		audio.AddComponent<AudioController> ();
		for (var i = 0; i < 6; i++)
			audio.AddComponent<AudioSource> ().loop = i == 0;
		Engine.Prefab ("Audio", audio);

		var run = Make ("run1", -6, -1.5f);
		run.AddComponent<Animator> ();
		run.AddComponent<Rigidbody2D> ().gravityScale = 0;
		run.AddComponent<CircleCollider2D> ();
		run.AddComponent<startruncontroll> ();
		Engine.Prefab ("run1", run);

		for (var i = 1; i <= 3; i++)
		{
			var item = Make ("item" + i, tag: "Ground");
			// Items widen with their number: item1 is 3 wide, item3 is 5 wide.
			item.AddComponent<BoxCollider2D> ().size = new Vector2 (2 + i, 1);
			item.AddComponent<itemcontroller> ().speed = 2;
			Part (item, "saw").AddComponent<sawControll> ();
			Part (item, "bua").AddComponent<buacontroller> ();
			Part (item, "per");
			Engine.Prefab ("item" + i, item);
		}

		Engine.Prefab ("clound", Make ("clound").AddComponent<clound> ().gameObject);
		var per = Make ("per");
		per.AddComponent<perControll> ().speed = 1;
		Engine.Prefab ("per", per);
		foreach (var piece in new [] { "head", "body" })
		{
			var go = Make (piece);
			go.AddComponent<Rigidbody2D> ();
			go.AddComponent<CircleCollider2D> ().isTrigger = true;
			go.AddComponent<bodydiecontroll> ().luc = new Vector2 (piece == "head" ? -50 : 50, 200);
			if (piece == "head")
				go.AddComponent<naycontroll> ();
			Engine.Prefab (piece, go);
		}

		var over = Make ("Gameover", 0, 6);
		over.AddComponent<BoxCollider2D> ().enabled = false;
		over.AddComponent<movetoControll> ().speed = 12;
		foreach (var button in new [] { "RePlay", "back", "Rate" })
			Make (button, 0, 6, over).AddComponent<GameoverController> ();
		var score = Text ("over", over);
		score.gameObject.AddComponent<textover> ().scoretext = score;
		var best = Text ("best", over);
		best.gameObject.AddComponent<bestText> ().text = best;
		Engine.Prefab ("Gameover", over);

		Engine.scenes ["start"] = () =>
		{
			Make ("Main Camera").AddComponent<CameraStart> ();
			Make ("SDK").AddComponent<DemoScript> ();
			Make ("Play", -2, 1).AddComponent<startControl> ();
			Make ("Rate", 2, 1).AddComponent<startControl> ();
			var sound = Make ("sound", 4, 3);
			sound.AddComponent<Animator> ();
			sound.AddComponent<startControl> ();
			sound.AddComponent<animationsound> ();
			var select = Make ("select", 0, -2, tag: "select");
			select.AddComponent<Rigidbody2D> ().gravityScale = 0;
			select.AddComponent<BoxCollider2D> ().isTrigger = true;
			select.AddComponent<Playbutton> ();
		};

		Engine.scenes ["Play"] = () =>
		{
			var cam = Make ("Main Camera");
			cam.AddComponent<shakeController> ().enabled = false;
			cam.AddComponent<BoxCollider> ().enabled = false;
			var player = Make ("player", -2, 0);
			player.AddComponent<Animator> ();
			player.AddComponent<Rigidbody2D> ();
			player.AddComponent<CircleCollider2D> ();
			player.AddComponent<SpriteRenderer> ();
			var controller = player.AddComponent<PlayerController> ();
			controller.highjump = 300;
			controller.Cam = cam;
			Make ("tab");
			var text = Text ("score");
			text.gameObject.AddComponent<scoretextControl> ().scoretext = text;
			Make ("finish", 0, -4, tag: "Finish").AddComponent<BoxCollider2D> ().size = new Vector2 (20, 1);
			UnityEngine.Object.Instantiate (Resources.Load ("item1"), new Vector2 (-2, -1.5f), Quaternion.identity);
			UnityEngine.Object.Instantiate (Resources.Load ("clound"), new Vector2 (3, 3), Quaternion.identity);
		};
	}
}
