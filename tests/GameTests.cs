using System;
using System.IO;
using System.Linq;
using com.game.setting;
using SDK.Api;
using UnityEngine;
using Xunit;

// The stand-in's state is static: one test at a time, each from an empty world and a fresh start scene.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests
{
	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test; the static flags
	/// reset here would otherwise carry over from the previous test.
	/// </summary>
	public GameTests ()
	{
		Engine.Clear ();
		Program.Register ();
		AudioController.mute = false;
		GamePlay.fail = false;
		Engine.Load ("start");
	}

	static void Do (params string [] commands)
	{
		foreach (var command in commands)
			Program.Do (command);
	}
	static GameObject Find (string name) => GameObject.Find (name);
	/// <summary>
	/// Indexes into the six sources Register put on the Audio prefab; throws when no Audio(Clone)
	/// is active.
	/// </summary>
	static bool Playing (int sound) => Find ("Audio(Clone)").GetComponents<AudioSource> () [sound].isPlaying;
	static GameObject Player => Find ("player");
	static Rigidbody2D Body => Player.GetComponent<Rigidbody2D> ();
	/// <summary>
	/// The child with that name, such as its saw or bua part, of the first active item1(Clone).
	/// </summary>
	static GameObject Part (string name) => Engine.objects.First (o => o.name == name && o.transform.parent == Find ("item1(Clone)").transform);
	static int Count (string name) => Engine.objects.Count (o => o.name == name);

	/// <summary>
	/// One frame lets the start scene's scripts start; after Load, one more frame starts Play's
	/// scripts before the given commands.
	/// </summary>
	static void Play (params string [] commands)
	{
		Do ("wait 0.02");
		Engine.Load ("Play");
		Do (new [] { "wait 0.02" }.Concat (commands).ToArray ());
	}

	static string Printed (Action run)
	{
		var output = new StringWriter ();
		Console.SetOut (output);
		run ();
		// Output is pointed back at a fresh standard-output writer, so later console writes still
		// show.
		Console.SetOut (new StreamWriter (Console.OpenStandardOutput ()) { AutoFlush = true });
		return output.ToString ();
	}

	[Fact]
	public void StartScreenSpawnsAudioOncePlaysMusicAndQuitsOnEscapeReleased ()
	{
		Do ("wait 0.02");
		Assert.True (Playing (0));
		Engine.Load ("start");
		Do ("wait 0.02");
		Assert.Equal (1, Count ("Audio(Clone)"));
		// Escape is set as released and one bare frame is stepped, so quitting follows the key's
		// release.
		Engine.up = KeyCode.Escape;
		Engine.Step ();
		Assert.True (Engine.quit);
	}

	[Fact]
	public void PlayButtonSpawnsOneRunnerAndRateOpensTheStore ()
	{
		Do ("click Play");
		Assert.True (Playing (5));
		Do ("click Play");
		Assert.Equal (1, Count ("run1(Clone)"));
		Assert.Contains ("open https://play.google.com/store/apps/details?id=com.example.game", Printed (() => Do ("click Rate")));
		Assert.True (Playing (5));
	}

	[Fact]
	public void SoundButtonMutesAndUnmutes ()
	{
		Do ("wait 0.02", "click sound");
		Assert.True (AudioController.mute);
		Assert.False (Find ("sound").GetComponent<Animator> ().GetBool ("run"));
		Assert.False (Playing (0));
		Do ("click Play");
		Assert.False (Playing (5));
		Do ("click sound");
		Assert.True (Find ("sound").GetComponent<Animator> ().GetBool ("run"));
		Assert.True (Playing (0));
	}

	[Fact]
	public void RunnerJumpsOnceOntoSelectAndLoadsPlay ()
	{
		// wait 1.1 is 55 frames after the click.
		Do ("click Play", "wait 1.1");
		var runner = Find ("run1(Clone)");
		var body = runner.GetComponent<Rigidbody2D> ();
		Assert.Equal (-3, runner.transform.position.x, 0);
		Assert.Equal (1, body.gravityScale);
		Assert.False (runner.GetComponent<Animator> ().GetBool ("isrun"));
		var velocity = body.velocity;
		Do ("wait 0.5");
		// An unchanged velocity half a second on means the runner jumped only once.
		Assert.Equal (velocity, body.velocity);
		Do ("hit run1(Clone) select", "wait 0.1");
		Assert.True (body.isKinematic);
		Assert.Equal (Find ("select").transform, runner.transform.parent);
		Assert.Equal (0.5f, Find ("select").GetComponent<Rigidbody2D> ().gravityScale);
		Assert.True (Playbutton.run);
		Assert.True (Find ("select").transform.localEulerAngles.z < 0);
		// The scene is still start after 1.3 s and becomes Play within 0.1 s more.
		Do ("wait 1.3");
		Assert.Equal ("start", Engine.scene);
		Do ("wait 0.1");
		Assert.Equal ("Play", Engine.scene);
	}

	[Fact]
	public void FirstTapStartsLaterTapsJumpTwiceAndEscapeLeaves ()
	{
		Play ("tap");
		Assert.True (PlayerController.run);
		Assert.Null (Find ("tab"));
		Assert.Equal (0, Body.velocity.y);
		Do ("tap");
		// 6 is what the stub's AddForce gives for a force of 300, the highjump set in the Play
		// scene, at deltaTime 0.02 and mass 1: 300 × 0.02 / 1.
		Assert.Equal (6, Body.velocity.y, 3);
		Assert.True (Player.GetComponent<Animator> ().GetBool ("isjump"));
		Assert.True (Playing (1));
		Do ("tap");
		// With the velocity set to falling, a tap after two jumps leaves it at -1: there is no
		// third jump.
		Body.velocity = Vector2.down;
		Do ("tap");
		Assert.Equal (-1, Body.velocity.y);
		var player = Player;
		// After the first key-and-wait pair the scene is Play again with a new player object;
		// after the second it is start.
		Do ("key Escape", "wait 0.02");
		Assert.Equal ("Play", Engine.scene);
		Assert.NotSame (player, Player);
		Do ("key Escape", "wait 0.02");
		Assert.Equal ("start", Engine.scene);
	}

	[Fact]
	public void LandingScoresOneInsidePerTwoWithMarkerAndFinishNothing ()
	{
		Play ("tap", "tap", "tap", "hit player item1(Clone)");
		Assert.Equal (1, PlayerController.score);
		Assert.True (Playing (4));
		// Staying inside per before landing raises the score by 2, from 1 to 3, plays sound 3 and
		// spawns one per(Clone) marker.
		Do ("stay player per", "hit player item1(Clone)");
		Assert.Equal (3, PlayerController.score);
		Assert.True (Playing (3));
		Assert.Equal (1, Count ("per(Clone)"));
		var marker = Find ("per(Clone)").transform;
		// The marker moves left within 0.5 s (25 frames) and is gone after 0.8 s.
		Do ("wait 0.5");
		Assert.True (marker.position.x < -2);
		Do ("wait 0.3");
		Assert.Null (Find ("per(Clone)"));
		// Landing on finish leaves the score at 3, and the next tap still jumps.
		Do ("leave player per", "tap", "tap", "hit player finish");
		Body.velocity = Vector2.down;
		Do ("tap");
		Assert.Equal (3, PlayerController.score);
		Assert.Equal (6, Body.velocity.y, 3);
	}

	[Theory]
	[InlineData ("side")]
	[InlineData ("fall")]
	[InlineData ("bua")]
	[InlineData ("saw")]
	public void EachDeathShowsGameoverASecondLater (string cause)
	{
		Play ("tap");
		if (cause == "side")
			Find ("item1(Clone)").transform.position = new Vector3 (-2, -10);
		if (cause == "fall")
			Player.transform.position = new Vector3 (-2, -4);
		if (cause == "bua" || cause == "saw")
			Player.SendMessage ("OnTriggerEnter2D", Part (cause).GetComponent<Collider2D> ());
		Do ("wait 0.02");
		if (cause == "side")
			Do ("hit player item1(Clone)");
		Assert.True (PlayerController.die);
		Assert.True (Find ("Main Camera").GetComponent<shakeController> ().enabled);
		Assert.True (Playing (2));
		Assert.True (Find ("Main Camera").GetComponent<BoxCollider> ().enabled);
		Assert.Equal ("", Find ("score").GetComponent<GUIText> ().text);
		Assert.Equal (cause != "saw", Player.GetComponent<SpriteRenderer> ().enabled);
		// Only saw hides the sprite and leaves no sideways velocity; every other cause leaves an x
		// velocity of -2.
		Assert.Equal (cause == "saw" ? 0 : -2, Body.velocity.x, 3);
		if (cause == "saw")
		{
			var head = Find ("head(Clone)");
			Do ("hit head(Clone) item1(Clone)");
			Assert.Equal (4, Find ("body(Clone)").GetComponent<Rigidbody2D> ().velocity.y, 3);
			Assert.Equal (7, head.GetComponent<Rigidbody2D> ().velocity.y, 3);
			Assert.True (head.transform.localEulerAngles.z > 0);
		}
		var velocity = Body.velocity;
		Do ("tap");
		Assert.Equal (velocity, Body.velocity);
		// The tap frame plus 0.9 s stays short of the panel's one second; 0.1 s more passes it,
		// and by then no body(Clone) remains.
		Do ("wait 0.9");
		Assert.Null (Find ("Gameover(Clone)"));
		Do ("wait 0.1");
		Assert.Null (Find ("body(Clone)"));
		Assert.NotNull (Find ("Gameover(Clone)"));
		Assert.False (Find ("Main Camera").GetComponent<BoxCollider> ().enabled);
	}

	[Fact]
	public void CameraShakesThenReturnsAndDisables ()
	{
		Play ("tap");
		Player.transform.position = new Vector3 (-2, -4);
		Do ("wait 0.1");
		var camera = Find ("Main Camera");
		// The camera is made at the origin, so any offset shows the shake; at 0.4 s, past
		// shakeController's default of 0.3 s, it is back at the origin.
		Assert.NotEqual (Vector3.zero, camera.transform.position);
		Do ("wait 0.3");
		Assert.Equal (Vector3.zero, camera.transform.position);
		Assert.False (camera.GetComponent<shakeController> ().enabled);
	}

	[Fact]
	public void WorldScrollsWhileRunningSpawnsOneSuccessorAndClearsOffScreen ()
	{
		Play ("wait 0.5");
		var item = Find ("item1(Clone)").transform;
		var cloud = Find ("clound(Clone)").transform;
		Assert.Equal (-2, item.position.x);
		Assert.Equal (3, cloud.position.x);
		Do ("tap", "wait 0.5");
		Assert.True (item.position.x < -2.5f && cloud.position.x < 3);
		// After scrolling, two items exist, each with exactly one active child other than per.
		Assert.Equal (2, Engine.objects.Count (o => o.GetComponent<itemcontroller> () != null));
		foreach (var o in Engine.objects.Where (o => o.GetComponent<itemcontroller> () != null))
			Assert.Single (Engine.objects, c => c.transform.parent == o.transform && c.activeSelf && c.name != "per");
		cloud.position = new Vector3 (-0.1f, 3);
		Do ("wait 0.1");
		Assert.Equal (2, Count ("clound(Clone)"));
		// Once moved far left, the item leaves the world and one cloud remains.
		item.position = new Vector3 (-11.5f, -1.5f);
		cloud.position = new Vector3 (-9.5f, 3);
		Do ("wait 0.02");
		Assert.DoesNotContain (item.gameObject, Engine.objects);
		Assert.Equal (1, Count ("clound(Clone)"));
		Player.transform.position = new Vector3 (-2, -4);
		Do ("wait 0.02");
		// Once the player has fallen, the cloud stops moving.
		var x = Find ("clound(Clone)").transform.position.x;
		Do ("wait 0.5");
		Assert.Equal (x, Find ("clound(Clone)").transform.position.x);
	}

	[Fact]
	public void GameoverPanelShowsScoreAndKeepsTheBest ()
	{
		PlayerPrefs.SetInt ("highScore", 5);
		Play ("tap", "hit player item1(Clone)");
		Assert.Equal ("Score: 1", Find ("score").GetComponent<GUIText> ().text);
		Assert.Equal (32, Find ("score").GetComponent<GUIText> ().fontSize);
		Player.transform.position = new Vector3 (-2, -4);
		Do ("wait 1.1");
		Assert.Equal ("Score: 1", Find ("over").GetComponent<GUIText> ().text);
		Assert.Equal ("Best: 5", Find ("best").GetComponent<GUIText> ().text);
		Do ("wait 0.5");
		Assert.Equal (Vector3.zero, Find ("Gameover(Clone)").transform.position);
		Assert.True (Find ("Gameover(Clone)").GetComponent<BoxCollider2D> ().enabled);
		Assert.False (Find ("Gameover(Clone)").GetComponent<movetoControll> ().enabled);
		// Lowering the saved best to 2 lets the next score of 3 become the best.
		PlayerPrefs.SetInt ("highScore", 2);
		Do ("click RePlay");
		Assert.Equal ("Play", Engine.scene);
		Assert.True (Playing (5));
		Do ("tap", "hit player item1(Clone)", "stay player per", "hit player item1(Clone)");
		Player.transform.position = new Vector3 (-2, -4);
		Do ("wait 1.1");
		Assert.Equal ("Best: 3", Find ("best").GetComponent<GUIText> ().text);
		Assert.Contains ("open https://", Printed (() => Do ("click Rate")));
		Do ("click back");
		Assert.Equal ("start", Engine.scene);
	}

	[Fact]
	public void DemoScriptStartsTheSdkOnceAndShowsItsAnswer ()
	{
		// countPlay is private static state of DemoScript that Engine.Clear does not reset, so it
		// is zeroed by reflection.
		typeof (DemoScript).GetField ("countPlay", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue (null, 0);
		var shown = Printed (() =>
		{
			Do ("wait 0.02");
			Engine.Load ("start");
			Do ("wait 0.02");
		});
		// Two loads of start print the SDK's finished line exactly once.
		Assert.Single (shown.Split ('\n'), l => l == "HandleSDKFinished event received.");
		// With fail set, the stub plugin answers with OnErrorListener, and the test expects
		// SDKErrorListener to fire.
		GamePlay.fail = true;
		var control = new SDKControl ();
		var error = false;
		control.SDKErrorListener += (sender, args) => error = true;
		control.startSDK ();
		Assert.True (error);
	}
}
