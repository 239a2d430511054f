/*
 * Starts the SDK once per app run, like CameraStart, and answers its finished or error event by
 * sending a matching message through showTest.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using SDK.Api;

public class DemoScript : MonoBehaviour
{
	public Text incrementScore;
	public Text submitScore;
	static int countPlay = 0;
	static SDKControl sdkControl = null;
   
	 // Use this for initialization
    void Start()
    {
		// Static guard: later loads of this scene reuse the existing sdkControl instead of
		// starting the SDK again.
		if (countPlay == 0) 
		{
			sdkControl = new SDKControl ();

			sdkControl.SDKFinishedListener += HandleSDKFinished;
			sdkControl.SDKErrorListener += HandleSDKError;

			sdkControl.startSDK ();
			countPlay = countPlay + 1;

		}
    }

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape))
		{
            Application.Quit ();
        }
	}

    /// <summary>
    /// These handlers are attached only for the first instance and use the static sdkControl.
    /// </summary>
    public void HandleSDKFinished (object sender, EventArgs args)
    {
        sdkControl.showTest ("HandleSDKFinished event received.");
    }

    public void HandleSDKError (object sender, EventArgs args)
    {
        sdkControl.showTest ("HandleSDKError event received.");
    }
}
