/*
 * Bridges SDK calls to Java through Unity's Android helpers: the client finds the current Unity
 * activity and a configuration class and calls its static methods. The proxy implements a Java
 * listener interface so Java callbacks reach the C# ISDKListener.
 */
using UnityEngine;


namespace SDK.Android
{
    using SDK.Common;

    internal class AndroidSDKClient : SDKClient
    {
        AndroidJavaObject activity;
        AndroidJavaClass gameConfig;

        ISDKListener listener;

        public AndroidSDKClient (ISDKListener listener)
        {
            this.listener = listener;

            // The running activity is read from UnityPlayer's static currentActivity field and is
            // the first argument of every Java call.
            var playerClass = new AndroidJavaClass (Utils.UnityActivityClassName);
            activity = playerClass.GetStatic<AndroidJavaObject> ("currentActivity");
            gameConfig = new AndroidJavaClass (Utils.GameConfigClassName);
        }

        public void startSDK (){
            // Each call makes a new SDKListener; Java reports back through it.
            gameConfig.CallStatic("config", activity,new SDKListener (listener));
        }

        public void showTest (string str){
            gameConfig.CallStatic("showTest", activity,str);
        }
    }


    internal class SDKListener : AndroidJavaProxy
    {
        private ISDKListener listener;

        internal SDKListener (ISDKListener listener)
            : base (Utils.GameConfigListenerClassName)
        {
            this.listener = listener;
        }

        /// <summary>
        /// Java calls these methods by name through AndroidJavaProxy, so the names must match the
        /// Java interface methods.
        /// </summary>
        void OnFinishedListener ()
        {
            listener.OnFinishedListener ();
        }

        void OnErrorListener ()
        {
            listener.OnErrorListener ();
        }
    }

    internal class Utils
    {
        public const string GameConfigClassName = "com.game.setting.GamePlay";
        public const string GameConfigListenerClassName = "com.game.setting.GamePlayListener";
        public const string UnityActivityClassName = "com.unity3d.player.UnityPlayer";
    }
}
