/*
 * Sends calls from C# to Android Java code through Unity's AndroidJavaClass and AndroidJavaObject.
 * Every public call goes through UnitCallAndroid, which runs Initialize to create fresh Java
 * handles, makes one call and then disposes the handles, so no handle is kept between calls. Show,
 * test and log calls go to the plugin object created in Initialize. Role updates and payments go
 * to the current activity read from UnityPlayer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public class AndroidPluginComponent : IAwake
    {
        private AndroidJavaObject unityActivity;
        private AndroidJavaClass unityPlayer;
        private AndroidJavaObject myUnityPlugin;


        /// <summary>
        /// Awake does nothing; the Java handles are created only inside UnitCallAndroid.
        /// </summary>
        public void Awake()
        {
        }

        public void Initialize()
        {
            unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            unityActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            myUnityPlugin = new AndroidJavaObject("com.quaviro.llzz.UnityPlayerActivity");
        }

        public void ShowSDK()
        {
            UnitCallAndroid(() =>
            {
                myUnityPlugin.Call("goSDKInit");
            });
        }

        public void goTest()
        {
            UnitCallAndroid(() =>
            {
                myUnityPlugin.Call("goTest");
            });
        }

        public void Login(string token)
        {
        }

        public void ToAndroidLog(string tag, string msg)
        {
            UnitCallAndroid(() =>
            {
                myUnityPlugin.Call("unityLog", tag, msg);
            });
        }

        public void ToAndroidLogList(string tar, string[] msglist)
        {
            UnitCallAndroid(() =>
            {
                myUnityPlugin.Call("unityLogList", tar, msglist);
            });
        }

        public void UpRole(List<string> roleInfos)
        {
            UnitCallAndroid(() =>
            {
                string[] str = roleInfos.ToArray();
                // The string array is wrapped in an object[] so that Call's params list receives
                // it as one argument; passed alone, array covariance would spread each string into
                // a separate argument.
                unityActivity.Call("updateRole", new object[] { str });
            });
        }

        public void Pay(List<string> payInfo)
        {
            UnitCallAndroid(() =>
            {
                string[] payArray = payInfo.ToArray();
                unityActivity.Call("goPay", new object[] { payArray });
            });
        }

        private void UnitCallAndroid(Action callback)
        {
            Initialize();
            callback?.Invoke();
            Dispose();
        }

        public void Dispose()
        {
            unityPlayer?.Dispose();
            unityActivity?.Dispose();
            myUnityPlugin?.Dispose();
        }
    }
}
