// Plain stand-in for Unity's bridge to Android, the phone's sign-in and its billing. There is no phone here:
// every call is taken and answers its type's default (an object type answers a fresh object). The SDK's
// start ("goSDKInit") signs the phone's user in (the setting PHONE_USER, by default "phone") and sends the
// game "LoginToken<the user's id>" as the phone does, through Unity's UnitySendMessage to the game's root
// object. A payment ("goPay") is kept as an order that stays unpaid: no payment succeeds here.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            this.ClassName = className;
        }

        public string ClassName { get; }

        /// <summary>The orders handed to the billing, by their order number and amount; none is ever paid.</summary>
        public static readonly List<(string order, string amount, bool paid)> Orders = new List<(string, string, bool)>();

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "goPay" && args.Length == 1 && args[0] is string[] pay && pay.Length > 4)
            {
                Orders.Add((pay[0], pay[4], false));
            }
            else if (methodName == "goSDKInit")
            {
                UnitySendMessage("Init", "OnExternalMessage", "LoginToken" + (Environment.GetEnvironmentVariable("PHONE_USER") ?? "phone"));
            }
        }

        /// <summary>As the phone reaches the game: the message is sent to the named object during the next frame.</summary>
        private static void UnitySendMessage(string objectName, string methodName, string message) =>
                EngineLoop.After(0, () => GameObject.Find(objectName)?.SendMessage(methodName, message));

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            this.Call(methodName, args);
            return Default<ReturnType>();
        }

        public FieldType GetStatic<FieldType>(string fieldName) => Default<FieldType>();

        private T Default<T>() => typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(this.ClassName + "$object") : default;

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
