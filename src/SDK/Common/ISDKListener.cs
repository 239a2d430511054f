/*
 * Callbacks a client uses to report that the SDK finished or failed.
 */
using UnityEngine;


namespace SDK.Common
{
    interface ISDKListener
    {
        void OnFinishedListener ();
        void OnErrorListener ();
    }
}
