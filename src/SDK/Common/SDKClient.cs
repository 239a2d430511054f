/*
 * Operations each platform client provides: starting the SDK and showing a test message.
 */
namespace SDK.Common
{
    interface SDKClient
	{
		void startSDK ();
        void showTest (string str);
	}
}
