// Stand-in for Unity's UnityEngine.MonoBehaviour: coroutines and the message calls.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        [System.NonSerialized] internal bool m_Awoken;
        [System.NonSerialized] internal bool m_Started;
        [System.NonSerialized] internal bool m_OnEnableCalled;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // The GameObject's state goes unchecked here, unlike Unity, which logs an error and
            // starts nothing when the GameObject is inactive.
            return Coroutines.Start(this, routine);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Lifecycle.FindMethod(GetType(), methodName);
            if (m == null)
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new object[] { value });
            return Coroutines.Start(this, routine);
        }

        /// Calls the named method after time seconds, on a coroutine that CancelInvoke can stop.
        public void Invoke(string methodName, float time)
        {
            Coroutine c = StartCoroutine(InvokeAfter(methodName, time));
            if (c != null) c.m_Invoke = methodName;
        }
        IEnumerator InvokeAfter(string methodName, float time)
        {
            yield return new WaitForSeconds(time);
            Lifecycle.FindMethod(GetType(), methodName).Invoke(this, null);
        }
        public void CancelInvoke(string methodName)
        {
            Coroutines.Stop(this, methodName);
        }
    }
}
