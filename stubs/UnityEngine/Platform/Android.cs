// Stand-in for Unity's Android bridge: there is no Java VM here, so every call throws, as it does off the device.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        internal AndroidJavaObject() { }

        internal static Exception NoVm() { return new Exception("JNI: no Java VM (not running on Android)"); }

        public void Call(string methodName, params object[] args) { throw NoVm(); }
        public ReturnType Call<ReturnType>(string methodName, params object[] args) { throw NoVm(); }
        public FieldType GetStatic<FieldType>(string fieldName) { throw NoVm(); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) { throw NoVm(); }
    }
}
