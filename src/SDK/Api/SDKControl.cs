/*
 * Public entry point: gets a platform client from the factory, forwards start and test calls to
 * it, and turns the client's listener callbacks into two C# events.
 */
using UnityEngine;
using System;

using SDK.Common;


namespace SDK.Api
{
	public class SDKControl : ISDKListener
	{
        private SDKClient client;

		/// <summary>
		/// The empty starting delegate lets the events be raised without a null check when nobody
		/// subscribed.
		/// </summary>
		public event EventHandler<EventArgs> SDKFinishedListener = delegate {};
		public event EventHandler<EventArgs> SDKErrorListener = delegate {};

        public SDKControl ()
        {
            client = SDKClientFactory.GetISDKClient (this);
        }

        void ISDKListener.OnFinishedListener ()
        {
            SDKFinishedListener (this, EventArgs.Empty);
        }

        void ISDKListener.OnErrorListener ()
        {
            SDKErrorListener (this, EventArgs.Empty);
        }

        public void startSDK ()
        {
            client.startSDK ();
        }

		public void showTest (string str)
        {
            client.showTest (str);
        }
	}
}
