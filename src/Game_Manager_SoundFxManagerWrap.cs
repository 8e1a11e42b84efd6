/*
 * Exposes SoundFxManager to Lua through hand-written callbacks registered under
 * Game.Manager.SoundFxManager. Register builds a method table and a field table of getter/setter
 * pairs, and a null setter leaves a field without assignment. Field accessors take the object from
 * stack slot 1 and, for setters, the new value from slot 3, while methods take self from slot 1
 * and arguments from slot 2 on. Each callback returns how many values it pushed. Where a method
 * has several forms, the stack count picks one, and that count includes self.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using Game.Manager;

/// <summary>
/// Lua binding for SoundFxManager. Scripts reach the one manager through the static instance; its
/// constructor is private, so New fails.
/// </summary>
public class Game_Manager_SoundFxManagerWrap
{
    /// <summary>
    /// GetClassType pushes this so scripts can get the System.Type object.
    /// </summary>
    private static Type classType = typeof(SoundFxManager);

    public static void Register(IntPtr L)
    {
        // These names are the keys Lua code calls; New maps to the constructor stub that always
        // raises an error.
        LuaMethod[] methods = new LuaMethod[]
        {
            new LuaMethod("doPlayBG", doPlayBG),
            new LuaMethod("changeSceneBG", changeSceneBG),
            new LuaMethod("switchBGState", switchBGState),
            new LuaMethod("clearSoundCall", clearSoundCall),
            new LuaMethod("doPlaySkillSoundIndeed", doPlaySkillSoundIndeed),
            new LuaMethod("doPlayXGSound", doPlayXGSound),
            new LuaMethod("clearAudioChannels", clearAudioChannels),
            new LuaMethod("OnSoundSettingChange", OnSoundSettingChange),
            new LuaMethod("doPlaySound", doPlaySound),
            new LuaMethod("New", _CreateGame_Manager_SoundFxManager),
            new LuaMethod("GetClassType", GetClassType),
        };
        // The two channel numbers and instance are read-only.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("AUDIO_CHANNEL_MUSIC", get_AUDIO_CHANNEL_MUSIC, null),
            new LuaField("AUDIO_CHANNEL_SOUND", get_AUDIO_CHANNEL_SOUND, null),
            new LuaField("instance", get_instance, null),
            new LuaField("counter", get_counter, set_counter),
            new LuaField("soundCall", get_soundCall, set_soundCall),
            new LuaField("useLocalSound", get_useLocalSound, set_useLocalSound),
            new LuaField("AudioListenerObj", get_AudioListenerObj, set_AudioListenerObj),
            new LuaField("enableSound", get_enableSound, set_enableSound),
            new LuaField("MAX_CHANNEL_COUNT", get_MAX_CHANNEL_COUNT, set_MAX_CHANNEL_COUNT),
        };
        // The last argument is the base type: object here, where ETCJoystickWrap passes ETCBase
        // and FontWrap passes UnityEngine.Object.
        LuaScriptMgr.RegisterLib(L, "Game.Manager.SoundFxManager", typeof(SoundFxManager), methods, fields, typeof(object));
    }

    /// <summary>
    /// The object in slot 1 for the field accessors; luaL_error does not return, so callers only
    /// go on with a non-null target.
    /// </summary>
    private static SoundFxManager GetTarget(IntPtr L, string memberName)
    {
        // GetLuaObject gives null when slot 1 holds no C# object, whether it is nil or a plain Lua
        // table; the two cases differ only in the error text.
        SoundFxManager target = (SoundFxManager)LuaScriptMgr.GetLuaObject(L, 1);
        if (target == null)
        {
            if (LuaDLL.lua_type(L, 1) == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name " + memberName);
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index " + memberName + " on a nil value");
            }
        }
        return target;
    }

    private static SoundFxManager GetSelf(IntPtr L)
    {
        // Method callbacks get self through GetNetObjectSelf with the registered type name, not
        // through GetTarget.
        return (SoundFxManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "Game.Manager.SoundFxManager");
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateGame_Manager_SoundFxManager(IntPtr L)
    {
        // Every New call ends here with a Lua error, so scripts must read the instance field
        // instead.
        LuaDLL.luaL_error(L, "Game.Manager.SoundFxManager class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Pushes the Type held in classType as the single result.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AUDIO_CHANNEL_MUSIC(IntPtr L)
    {
        // These are static constants, so no object is needed in slot 1.
        LuaScriptMgr.Push(L, SoundFxManager.AUDIO_CHANNEL_MUSIC);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AUDIO_CHANNEL_SOUND(IntPtr L)
    {
        LuaScriptMgr.Push(L, SoundFxManager.AUDIO_CHANNEL_SOUND);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_instance(IntPtr L)
    {
        // The first read creates the manager.
        LuaScriptMgr.PushObject(L, SoundFxManager.instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_counter(IntPtr L)
    {
        // Each field accessor starts with GetTarget, so a field read through a nil or table
        // receiver raises an error naming the field.
        SoundFxManager target = GetTarget(L, "counter");
        LuaScriptMgr.Push(L, target.counter);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_soundCall(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "soundCall");
        // soundCall is pushed with PushObject as a C# object, unlike the number and bool fields,
        // which are pushed with Push.
        LuaScriptMgr.PushObject(L, target.soundCall);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_useLocalSound(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "useLocalSound");
        LuaScriptMgr.Push(L, target.useLocalSound);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_AudioListenerObj(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "AudioListenerObj");
        LuaScriptMgr.Push(L, target.AudioListenerObj);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_enableSound(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "enableSound");
        LuaScriptMgr.Push(L, target.enableSound);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_MAX_CHANNEL_COUNT(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "MAX_CHANNEL_COUNT");
        LuaScriptMgr.Push(L, target.MAX_CHANNEL_COUNT);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_counter(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "counter");
        // Slot 2 holds the field name. The Lua number is cast to int, which drops any fraction, so
        // 2.9 stores 2.
        target.counter = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_soundCall(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "soundCall");
        target.soundCall = (List<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<string>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_useLocalSound(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "useLocalSound");
        target.useLocalSound = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_AudioListenerObj(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "AudioListenerObj");
        // Slot 3 is read with GetUnityObject and cast to GameObject before the assignment.
        target.AudioListenerObj = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_enableSound(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "enableSound");
        target.enableSound = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_MAX_CHANNEL_COUNT(IntPtr L)
    {
        SoundFxManager target = GetTarget(L, "MAX_CHANNEL_COUNT");
        // Same truncating cast as counter; this assigns a field on the instance, not a constant.
        target.MAX_CHANNEL_COUNT = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int doPlayBG(IntPtr L)
    {
        // Three stack values are required: self, the background name and a start time. Any other
        // count is rejected.
        LuaScriptMgr.CheckArgsCount(L, 3);
        SoundFxManager self = GetSelf(L);
        string bg_name = LuaScriptMgr.GetString(L, 2);
        float start_time = (float)LuaScriptMgr.GetNumber(L, 3);
        AudioSource o = self.doPlayBG(bg_name, start_time);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int changeSceneBG(IntPtr L)
    {
        // Two values, self and the scene background base name; nothing is returned to Lua.
        LuaScriptMgr.CheckArgsCount(L, 2);
        SoundFxManager self = GetSelf(L);
        string scene_bg_base = LuaScriptMgr.GetString(L, 2);
        self.changeSceneBG(scene_bg_base);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int switchBGState(IntPtr L)
    {
        // lua_gettop counts self too, so 2 selects switchBGState(in_battle) and 3 adds the force
        // flag.
        int count = LuaDLL.lua_gettop(L);

        if (count == 2)
        {
            SoundFxManager self = GetSelf(L);
            bool in_battle = LuaScriptMgr.GetBoolean(L, 2);
            self.switchBGState(in_battle);
            return 0;
        }
        else if (count == 3)
        {
            SoundFxManager self = GetSelf(L);
            bool in_battle = LuaScriptMgr.GetBoolean(L, 2);
            bool force = LuaScriptMgr.GetBoolean(L, 3);
            self.switchBGState(in_battle, force);
            return 0;
        }
        // Any other count, such as a call with nothing beyond self, raises a Lua error.
        LuaDLL.luaL_error(L, "invalid arguments to method: Game.Manager.SoundFxManager.switchBGState");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int clearSoundCall(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        SoundFxManager self = GetSelf(L);
        self.clearSoundCall();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int doPlaySkillSoundIndeed(IntPtr L)
    {
        // Exactly three values are required: self, a name and a GameObject.
        LuaScriptMgr.CheckArgsCount(L, 3);
        SoundFxManager self = GetSelf(L);
        string name = LuaScriptMgr.GetString(L, 2);
        GameObject audioSource = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
        GameObject o = self.doPlaySkillSoundIndeed(name, audioSource);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int doPlayXGSound(IntPtr L)
    {
        // Same argument layout as doPlaySkillSoundIndeed: self, a name and a GameObject, with one
        // GameObject pushed back.
        LuaScriptMgr.CheckArgsCount(L, 3);
        SoundFxManager self = GetSelf(L);
        string name = LuaScriptMgr.GetString(L, 2);
        GameObject audioSource = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
        GameObject o = self.doPlayXGSound(name, audioSource);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int clearAudioChannels(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // With no channel type every channel is cleared.
        if (count == 1)
        {
            SoundFxManager self = GetSelf(L);
            self.clearAudioChannels();
            return 0;
        }
        else if (count == 2)
        {
            SoundFxManager self = GetSelf(L);
            // The channel type is a Lua number truncated to int, such as AUDIO_CHANNEL_MUSIC read
            // from the field above.
            int type = (int)LuaScriptMgr.GetNumber(L, 2);
            self.clearAudioChannels(type);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Game.Manager.SoundFxManager.clearAudioChannels");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int OnSoundSettingChange(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        // Count 2 passes only the type and count 3 adds justVol. The count alone picks the C#
        // overload, not the argument types.
        if (count == 2)
        {
            SoundFxManager self = GetSelf(L);
            int type = (int)LuaScriptMgr.GetNumber(L, 2);
            self.OnSoundSettingChange(type);
            return 0;
        }
        else if (count == 3)
        {
            SoundFxManager self = GetSelf(L);
            int type = (int)LuaScriptMgr.GetNumber(L, 2);
            bool justVol = LuaScriptMgr.GetBoolean(L, 3);
            self.OnSoundSettingChange(type, justVol);
            return 0;
        }
        LuaDLL.luaL_error(L, "invalid arguments to method: Game.Manager.SoundFxManager.OnSoundSettingChange");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int doPlaySound(IntPtr L)
    {
        // lua_gettop is the number of values, self included, and nothing is read before the range
        // check.
        int count = LuaDLL.lua_gettop(L);

        // Self, three names and the loop flag are required; start time, channel type and the
        // source object may be left off from the end, and take the method's defaults.
        if (count < 5 || count > 8)
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: Game.Manager.SoundFxManager.doPlaySound");
            return 0;
        }
        // Slots 2 to 5 are des, path, clipName and isLoop, in the order of the doPlaySound
        // parameters.
        SoundFxManager self = GetSelf(L);
        string des = LuaScriptMgr.GetString(L, 2);
        string path = LuaScriptMgr.GetString(L, 3);
        string clipName = LuaScriptMgr.GetString(L, 4);
        bool isLoop = LuaScriptMgr.GetBoolean(L, 5);
        // With 6 values the start time is read, the channel becomes AUDIO_CHANNEL_SOUND and the
        // source object is null. With 7 the channel is also read, and with 8 the GameObject as
        // well.
        float start_time = count >= 6 ? (float)LuaScriptMgr.GetNumber(L, 6) : 0.0f;
        int channelType = count >= 7 ? (int)LuaScriptMgr.GetNumber(L, 7) : SoundFxManager.AUDIO_CHANNEL_SOUND;
        GameObject audioSourceObj = count >= 8 ? (GameObject)LuaScriptMgr.GetUnityObject(L, 8, typeof(GameObject)) : null;
        AudioSource o = self.doPlaySound(des, path, clipName, isLoop, start_time, channelType, audioSourceObj);
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
