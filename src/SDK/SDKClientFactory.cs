/*
 * Chooses the SDK client; as written it always returns the Android client.
 */
using UnityEngine;
using SDK.Common;
using SDK.Android;


namespace SDK
{
	class SDKClientFactory
	{
		public SDKClientFactory ()
		{
		}

		internal static SDKClient GetISDKClient (ISDKListener listener)
        {
            return new AndroidSDKClient (listener);
		}
	}
}
