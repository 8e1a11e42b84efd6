/*
 * Holds device-dependent setup as a singleton created eagerly with the type. It locks or limits
 * screen rotation depending on a flag read from the Java layer, and it picks a resource
 * configuration branch from the device's physical memory size. ApplyAllConfigs currently runs only
 * the memory-based step.
 */
using UnityEngine;
using Game.DeviceDep;
using Game.DeviceDep.Java;
using Zero.ZeroEngine.Base;

/// <summary>
/// 设备依赖配置管理类
/// </summary>
public class DeviceDepConfigMgr
{
    private DeviceDepConfigMgr() { }

    private static readonly DeviceDepConfigMgr _instance = new DeviceDepConfigMgr();

    public static DeviceDepConfigMgr instance
    {
        get
        {
            return _instance;
        }
    }

    /// <summary>
    /// 应用解释配置到游戏中
    /// </summary>
    public void ApplyAllConfigs()
    {
        ApplyResConfig();
    }

    /// <summary>
    /// 应用横竖屏设置
    /// </summary>
    public void ApplyScreenRotationSetting()
    {
        // With the Java flag set, the screen rotates freely between the two landscape sides and
        // never into portrait. Otherwise the game is locked to whichever landscape side the device
        // is in now; if the device is not in landscape, the current orientation is left as is and
        // only auto-rotation is switched off.
        if (JavaMrg.getInstance() != null && JavaMrg.getInstance().IsOpenRotationSetting())
        {
            Screen.orientation = ScreenOrientation.AutoRotation;
            Screen.autorotateToLandscapeLeft = true;
            Screen.autorotateToLandscapeRight = true;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
        }
        else
        {
            if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft) // home键在右侧，保持游戏横竖屏方向和home键朝向一致
            {
                Screen.orientation = ScreenOrientation.LandscapeLeft;
            }
            else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight) // home键在左侧，保持游戏横竖屏方向和home键朝向一致
            {
                Screen.orientation = ScreenOrientation.LandscapeRight;
            }
            Screen.autorotateToLandscapeLeft = false;
            Screen.autorotateToLandscapeRight = false;
            Screen.autorotateToPortrait = false;
            Screen.autorotateToPortraitUpsideDown = false;
        }
    }

    void ApplyResConfig()
    {
        // SystemInfo.systemMemorySize is in megabytes, so a 2048 MB device takes the first branch
        // and a device reporting exactly 1024 takes the second.
        if (SystemInfo.systemMemorySize > 1024)
        {
            Logger.Info("设备物理内存为{0}，使用针对内存的配置1", SystemInfo.systemMemorySize);
        }
        else
        {
            Logger.Info("<color=>设备物理内存为{0}，使用针对内存的配置2", SystemInfo.systemMemorySize);
        }
    }
}
