// Stand-in for the platform's native SDK (the Android side that SDKProxy calls): a sign-in with a test account, answered by UnitySendMessage to the callback object.
using UnityEngine;

namespace NativeSDK
{
    public static class NativeSdk
    {
        /// The test account the sign-in answers with: user name, account and extra, a line each.
        public const string TestAccount = "Tester\ntest0001\n";

        static string s_CallbackObj;

        /// A call SDKProxy would make on the Android activity.
        public static void Call(string method, object[] args)
        {
            switch (method)
            {
                case "setDefaultCallbackGameObj":
                    s_CallbackObj = (string)args[0];
                    break;
                case "login":
                    SendMessage("callback_login", TestAccount);
                    break;
                case "switchUser":
                    SendMessage("callback_switchUser", TestAccount);
                    break;
                case "logout":
                    SendMessage("callback_loginOut", string.Empty);
                    break;
                case "showConfirm":
                    // The dialog's first button is pressed.
                    SendMessage("callback_showConfirm", "ok");
                    break;
                case "exit":
                    Application.Quit();
                    break;
            }
        }

        // As UnitySendMessage: to the object named by setDefaultCallbackGameObj.
        static void SendMessage(string method, string arg)
        {
            GameObject obj = s_CallbackObj == null ? null : GameObject.Find(s_CallbackObj);
            if (obj == null)
            {
                Debug.LogWarning("NativeSdk: no callback object for " + method);
                return;
            }
            obj.SendMessage(method, arg);
        }
    }
}
