/*
 * Starts the SDK once per app run, makes sure one audio object exists, requests clip 0 on the
 * first frame, and quits on Escape.
 */
using UnityEngine;
using System;
using SDK.Api;

public class CameraStart : MonoBehaviour {

	private int count;

	static int countPlay = 0;
	static SDKControl sdkControl = null;

	// Use this for initialization
	void Start () 
	{
		// countPlay is static, so reloading this scene does not create or start a second
		// SDKControl.
		if (countPlay == 0) 
		{
			sdkControl = new SDKControl ();

			sdkControl.SDKFinishedListener += HandleSDKFinished;
			sdkControl.SDKErrorListener += HandleSDKError;

			sdkControl.startSDK ();
            countPlay = countPlay + 1;

		}

		// Instantiate names the copy "Audio(Clone)", so this check stops the audio object being
		// duplicated on scene reloads.
		if (GameObject.Find("Audio(Clone)") == null)
			  Instantiate (Resources.Load ("Audio"));
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Only the first frame requests clip 0.
		if(count==0)
		{ 
			AudioController.Play(0);
			count++;
		}

		if(Input.GetKeyUp(KeyCode.Escape))
			Application.Quit();
	}

	public void HandleSDKFinished (object sender, EventArgs args)
    {
    }

    public void HandleSDKError (object sender, EventArgs args)
    {
    }
}
