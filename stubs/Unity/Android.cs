// Plain stand-in for Unity's bridge to Android. There is no phone here: every call is taken and answers
// its type's default (an object type answers a fresh object), so SDK calls do nothing.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
            this.ClassName = className;
        }

        public string ClassName { get; }

        /// <summary>Every call made on any Java object, for the stand-in's own inspection.</summary>
        public static event Action<AndroidJavaObject, string, object[]> Called;

        public void Call(string methodName, params object[] args) => Called?.Invoke(this, methodName, args);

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
