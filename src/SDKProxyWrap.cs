/*
 * Exposes the SDKProxy class to Lua scripts through LuaInterface by registering a library table of
 * static C functions, each of which reads its arguments from the Lua stack, calls the matching
 * SDKProxy member and pushes any result back. Register must run once against a Lua state before
 * scripts can use the "SDKProxy" table. Instance methods expect the receiver in stack slot 1, so
 * Lua code calls them with colon syntax, such as proxy:login(). Field access goes through getter
 * and setter functions, and showConfirm turns Lua functions into SDKProxy.callback delegates that
 * call back into Lua later.
 */
using System;
using LuaInterface;

public class SDKProxyWrap {
		/// <summary>
		/// Cached once so that GetClassType can push the same Type object without evaluating typeof
		/// on every call.
		/// </summary>
		static Type classType = typeof(SDKProxy);

		/// <summary>
		/// Builds the method table and the field table, then hands both to LuaScriptMgr.RegisterLib
		/// under the global name "SDKProxy" with object as the base type. Every function named in
		/// either table must exist in this class, and each name string is what Lua code will index,
		/// so renaming an entry changes the script-facing API.
		/// </summary>
		public static void Register (IntPtr L) {
			// "New" is mapped to __CreateInstance and "GetClassType" returns the cached Type;
			// every other entry forwards to the SDKProxy member of the same name.
			LuaMethod[] regs = new LuaMethod[] {
				new LuaMethod("isSDKEnabled", isSDKEnabled),
				new LuaMethod("getPlatformId", getPlatformId),
				new LuaMethod("getPlatformTag", getPlatformTag),
				new LuaMethod("getRawFNPid", getRawFNPid),
				new LuaMethod("getRawFNPTag", getRawFNPTag),
				new LuaMethod("checkAppVersion", checkAppVersion),
				new LuaMethod("login", login),
				new LuaMethod("switchUser", switchUser),
				new LuaMethod("logout", logout),
				new LuaMethod("log", log),
				new LuaMethod("pay", pay),
				new LuaMethod("showAssistant", showAssistant),
				new LuaMethod("closeAssistant", closeAssistant),
				new LuaMethod("exit", exit),
				new LuaMethod("setDefaultCallbackGameObj", setDefaultCallbackGameObj),
				new LuaMethod("toast", toast),
				new LuaMethod("showConfirm", showConfirm),
				new LuaMethod("callback_showConfirm", callback_showConfirm),
				new LuaMethod("getPackageName", getPackageName),
				new LuaMethod("getVersionCode", getVersionCode),
				new LuaMethod("getVersionName", getVersionName),
				new LuaMethod("getNetworkStatus", getNetworkStatus),
				new LuaMethod("showCustomerService", showCustomerService),
				new LuaMethod("showUserCenter", showUserCenter),
				new LuaMethod("showBBS", showBBS),
				new LuaMethod("showHomeWeb", showHomeWeb),
				new LuaMethod("showGift", showGift),
				new LuaMethod("showSociety", showSociety),
				new LuaMethod("New", __CreateInstance),
				new LuaMethod("GetClassType", GetClassType),
			};

			// Only editorMode has a setter; instance and platformName are registered with a null
			// setter, so the setter slot is left empty for them.
			LuaField[] fields = new LuaField[] {
				new LuaField("editorMode", _g_get_editorMode, _s_set_editorMode),
				new LuaField("instance", _g_get_instance, null),
				new LuaField("platformName", _g_get_platformName, null),
			};

			LuaScriptMgr.RegisterLib(L, "SDKProxy", typeof(SDKProxy), regs, fields, typeof(object));
        }

		/// <summary>
		/// MonoPInvokeCallback marks the method as callable from native code, which ahead-of-time
		/// compiled Mono targets need for static methods passed to Lua as C functions.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            // lua_gettop gives the number of values on the stack, which here equals the number of
            // arguments passed to SDKProxy.New.
            int gen_param_count = LuaDLL.lua_gettop(L);

            // Only the zero-argument form is accepted; SDKProxy.New() with any argument at all
            // falls through to the error below.
            if(gen_param_count == 0)
            {
                SDKProxy gen_ret = new SDKProxy();
                LuaScriptMgr.PushObject(L, gen_ret);
                return 1;
            }

            // luaL_error raises a Lua error and does not return normally in the Lua C API, so the
            // return 0 after it only satisfies the C# signature.
            LuaDLL.luaL_error(L, "invalid arguments to method: SDKProxy.New");
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int GetClassType(IntPtr L)
        {
			LuaScriptMgr.Push(L, classType);
			return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_editorMode(IntPtr L)
        {
			// Slot 1 holds the object being indexed. The cast on the next line comes before the
			// null check, which is harmless because casting null to a reference type gives null.
			object gen_obj = LuaScriptMgr.GetLuaObject(L, 1);
			SDKProxy gen_to_be_invoked = (SDKProxy)gen_obj;

			// The two messages separate indexing a plain Lua table, where editorMode is simply not
			// a member, from indexing nil or some other non-object value.
			if (gen_obj == null)
			{
				LuaTypes gen_type = LuaDLL.lua_type(L, 1);

				if (gen_type == LuaTypes.LUA_TTABLE)
				{
					LuaDLL.luaL_error(L, "unknown member name editorMode");
				}
				else
				{
					LuaDLL.luaL_error(L, "attempt to index editorMode on a nil value");
				}
			}

			// Reached only when slot 1 resolved to an object, since luaL_error does not return; a
			// bool is pushed as a Lua boolean.
			LuaScriptMgr.Push(L, gen_to_be_invoked.editorMode);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_instance(IntPtr L)
        {
			// Reads the static SDKProxy.instance and ignores the stack, so it behaves the same
			// whether it is reached through the class table or an object. PushObject wraps the
			// reference as userdata, so Lua gets the same object rather than a copy.
			LuaScriptMgr.PushObject(L, SDKProxy.instance);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_platformName(IntPtr L)
        {
			// Same receiver lookup and error split as the editorMode getter, differing only in the
			// member name in the messages.
			object gen_obj = LuaScriptMgr.GetLuaObject(L, 1);
			SDKProxy gen_to_be_invoked = (SDKProxy)gen_obj;

			if (gen_obj == null)
			{
				LuaTypes gen_type = LuaDLL.lua_type(L, 1);

				if (gen_type == LuaTypes.LUA_TTABLE)
				{
					LuaDLL.luaL_error(L, "unknown member name platformName");
				}
				else
				{
					LuaDLL.luaL_error(L, "attempt to index platformName on a nil value");
				}
			}

			LuaScriptMgr.Push(L, gen_to_be_invoked.platformName);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_editorMode(IntPtr L)
        {
			// Follows the same null handling as the getters, so assigning to editorMode on a nil
			// value reports the same error text as reading it.
			object gen_obj = LuaScriptMgr.GetLuaObject(L, 1);
			SDKProxy gen_to_be_invoked = (SDKProxy)gen_obj;

			if (gen_obj == null)
			{
				LuaTypes gen_type = LuaDLL.lua_type(L, 1);

				if (gen_type == LuaTypes.LUA_TTABLE)
				{
					LuaDLL.luaL_error(L, "unknown member name editorMode");
				}
				else
				{
					LuaDLL.luaL_error(L, "attempt to index editorMode on a nil value");
				}
			}

			// The new value is read from slot 3, following the Lua assignment convention where
			// slot 1 is the object, slot 2 the key and slot 3 the value. Nothing is pushed, so the
			// function returns 0.
			gen_to_be_invoked.editorMode = LuaScriptMgr.GetBoolean(L, 3);
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int isSDKEnabled(IntPtr L)
        {
            // The count includes the receiver, so 1 means no further arguments;
            // proxy:isSDKEnabled() passes exactly one value, while proxy.isSDKEnabled() passes
            // none and fails this check.
            LuaScriptMgr.CheckArgsCount(L, 1);
            // GetNetObjectSelf resolves slot 1 to the SDKProxy receiver; the string names the type
            // for its own use in lookup and messages.
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            bool gen_ret = gen_to_be_invoked.isSDKEnabled(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getPlatformId(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string gen_ret = gen_to_be_invoked.getPlatformId(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getPlatformTag(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string gen_ret = gen_to_be_invoked.getPlatformTag(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getRawFNPid(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string gen_ret = gen_to_be_invoked.getRawFNPid(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getRawFNPTag(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string gen_ret = gen_to_be_invoked.getRawFNPTag(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int checkAppVersion(IntPtr L)
        {
            // Methods with no return value, such as this one, push nothing and return 0, so the
            // Lua call yields no results.
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.checkAppVersion(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int login(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.login(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int switchUser(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.switchUser(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int logout(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.logout(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int log(IntPtr L)
        {
            // Eight values in total: the receiver plus seven arguments, in the same order as the
            // parameters of SDKProxy.log.
            LuaScriptMgr.CheckArgsCount(L, 8);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            // The log type is read as a boxed .NET enum value, so Lua must pass an SdkLogType
            // object here, not a plain number or string.
            SdkLogType type = (SdkLogType)LuaScriptMgr.GetNetObject(L, 2, typeof(SdkLogType));
            string playerid = LuaScriptMgr.GetLuaString(L, 3);
            string servFlag = LuaScriptMgr.GetLuaString(L, 4);
            string player = LuaScriptMgr.GetLuaString(L, 5);
            string level = LuaScriptMgr.GetLuaString(L, 6);
            string statName = LuaScriptMgr.GetLuaString(L, 7);
            string extra = LuaScriptMgr.GetLuaString(L, 8);

            gen_to_be_invoked.log( type, playerid, servFlag, player, level, statName, extra );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int pay(IntPtr L)
        {
            // Nine values: the receiver and eight strings. Each is read with GetLuaString, so
            // numeric values such as the amount reach SDKProxy.pay as text, in exactly the order
            // of its parameters.
            LuaScriptMgr.CheckArgsCount(L, 9);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string platformid = LuaScriptMgr.GetLuaString(L, 2);
            string roleid = LuaScriptMgr.GetLuaString(L, 3);
            string serverflag = LuaScriptMgr.GetLuaString(L, 4);
            string productid = LuaScriptMgr.GetLuaString(L, 5);
            string productname = LuaScriptMgr.GetLuaString(L, 6);
            string amount = LuaScriptMgr.GetLuaString(L, 7);
            string sanbox = LuaScriptMgr.GetLuaString(L, 8);
            string ext = LuaScriptMgr.GetLuaString(L, 9);

            gen_to_be_invoked.pay( platformid, roleid, serverflag, productid, productname, amount, sanbox, ext );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showAssistant(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.showAssistant(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int closeAssistant(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.closeAssistant(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int exit(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.exit(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int setDefaultCallbackGameObj(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 2);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            // The single argument is passed through unchanged as the name handed to
            // setDefaultCallbackGameObj.
            string objName = LuaScriptMgr.GetLuaString(L, 2);

            gen_to_be_invoked.setDefaultCallbackGameObj( objName );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int toast(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 2);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string msg = LuaScriptMgr.GetLuaString(L, 2);

            gen_to_be_invoked.toast( msg );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showConfirm(IntPtr L)
        {
            // Seven values: the receiver, four label strings in slots 2 to 5, and the ok and
            // cancel handlers in slots 6 and 7.
            LuaScriptMgr.CheckArgsCount(L, 7);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string title = LuaScriptMgr.GetLuaString(L, 2);
            string message = LuaScriptMgr.GetLuaString(L, 3);
            string okBtnLabel = LuaScriptMgr.GetLuaString(L, 4);
            string cancelBtnLabel = LuaScriptMgr.GetLuaString(L, 5);

            SDKProxy.callback okCallback = null;
            LuaTypes okType = LuaDLL.lua_type(L, 6);

            // A value that is not a Lua function is read as an existing .NET object of type
            // SDKProxy.callback, so a delegate already created on the C# side can be passed
            // straight through.
            if (okType != LuaTypes.LUA_TFUNCTION)
            {
                okCallback = (SDKProxy.callback)LuaScriptMgr.GetNetObject(L, 6, typeof(SDKProxy.callback));
            }
            else
            {
                // For a Lua function, the LuaFunction reference is captured by the lambda, which
                // keeps it reachable for as long as SDKProxy holds the delegate and lets the
                // button press run the Lua function after this call has returned.
                LuaFunction okFunc = LuaScriptMgr.GetLuaFunction(L, 6);
                okCallback = () =>
                {
                    // Call is made with no arguments and its results are discarded, matching the
                    // parameterless callback shape used here.
                    okFunc.Call();
                };
            }

            SDKProxy.callback cancelCallback = null;
            LuaTypes cancelType = LuaDLL.lua_type(L, 7);

            // The cancel handler in slot 7 follows the same two cases as the ok handler in slot 6.
            if (cancelType != LuaTypes.LUA_TFUNCTION)
            {
                cancelCallback = (SDKProxy.callback)LuaScriptMgr.GetNetObject(L, 7, typeof(SDKProxy.callback));
            }
            else
            {
                LuaFunction cancelFunc = LuaScriptMgr.GetLuaFunction(L, 7);
                cancelCallback = () =>
                {
                    cancelFunc.Call();
                };
            }

            gen_to_be_invoked.showConfirm( title, message, okBtnLabel, cancelBtnLabel, okCallback, cancelCallback );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int callback_showConfirm(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 2);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            // The button id arrives as a string and is handed to SDKProxy.callback_showConfirm as
            // is, without any checking here.
            string btnId = LuaScriptMgr.GetLuaString(L, 2);

            gen_to_be_invoked.callback_showConfirm( btnId );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getPackageName(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string gen_ret = gen_to_be_invoked.getPackageName(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getVersionCode(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            // getVersionCode returns a string, so Lua receives the version code as text rather
            // than as a number.
            string gen_ret = gen_to_be_invoked.getVersionCode(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getVersionName(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            string gen_ret = gen_to_be_invoked.getVersionName(  );
            LuaScriptMgr.Push(L, gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int getNetworkStatus(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            CheckNetworkStatusResult gen_ret = gen_to_be_invoked.getNetworkStatus(  );
            // The cast to Enum selects the Push overload for enum values instead of the one for
            // plain objects.
            LuaScriptMgr.Push(L, (Enum)gen_ret);
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showCustomerService(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            // Each of the remaining show functions takes only the receiver, forwards a
            // parameterless call and pushes nothing.
            gen_to_be_invoked.showCustomerService(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showUserCenter(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.showUserCenter(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showBBS(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.showBBS(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showHomeWeb(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.showHomeWeb(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showGift(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.showGift(  );
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int showSociety(IntPtr L)
        {
            LuaScriptMgr.CheckArgsCount(L, 1);
            SDKProxy gen_to_be_invoked = (SDKProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "SDKProxy");
            gen_to_be_invoked.showSociety(  );
            return 0;
        }
    }
