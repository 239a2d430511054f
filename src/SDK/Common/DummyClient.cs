/*
 * Client that only writes log lines; it ignores the listener, so no SDK events fire.
 */
using UnityEngine;


namespace SDK.Common
{
    class DummyClient : SDKClient
	{
		public DummyClient (ISDKListener listener)
		{
			Debug.Log ("Created DummyClient");
		}

		public void startSDK ()
        {
			Debug.Log ("Dummy start SDK");
		}

		public void showTest (string str)
        {
			Debug.Log ("Dummy " + str);
		}
	}
}
