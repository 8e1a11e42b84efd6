/*
 * Holds development switches read from a JSON file named dev in the persistent data path. Until
 * ReadDevConfigFile runs the fields keep their defaults, and a missing or empty file leaves them
 * that way. The final values are logged as a warning in every case.
 */
using LitJson;
public class DevConfigMgr {

    private DevConfigMgr() { }
    /// <summary>
    /// Created eagerly and exposed both as this field and through instance.
    /// </summary>
    public static readonly DevConfigMgr _instance = new DevConfigMgr();
    public static DevConfigMgr instance
    { get { return _instance; } }

    public bool isShowLogWin = false;
    public bool isShowFPS = false;
    /// <summary>
    /// -1 means no level was configured; hasLogLevel is true for any value of 0 or more.
    /// </summary>
    public int logLevel = -1;

    public bool hasLogLevel
    {
        get { return logLevel >= 0; }
    }

    public void ReadDevConfigFile()
    {
        string filePath = UnityEngine.Application.persistentDataPath + "/dev";
        if (FileUtils.IsFileExists(filePath))
        {
            var fileContent = FileUtils.ReadTxtFromFile(filePath);
            // Only an exactly empty string is rejected; whitespace-only content goes on to the
            // parser.
            if (string.Empty != fileContent)
            {
                Zero.ZeroEngine.Base.Logger.Warning("Find the dev conf file: {0}", filePath);
                var jo = JsonMapper.ToObject(fileContent);
                System.Collections.IDictionary dict = jo;
                string key = "isShowLogWin";
                // These switches are only ever set to true here; a missing key or any other value
                // leaves them as they are.
                if (dict.Contains(key) && jo[key].Equals(true))
                    isShowLogWin = true;
                key = "isShowFPS";
                if (dict.Contains(key) && jo[key].Equals(true))
                    isShowFPS = true;
                key = "logLevel";
                if (dict.Contains(key))
                    logLevel = (int)jo[key];
            }
            else
            {
                Zero.ZeroEngine.Base.Logger.Warning("Find the dev conf file: {0}, but the content is empty.", filePath);
            }

        }
        // Runs whether or not the file exists, so the log always shows the values in effect.
        Zero.ZeroEngine.Base.Logger.Warning("====== DevConf: isShowLogWin: {0}, isShowFPS: {1}, logLevel: {2}"
            , isShowLogWin, isShowFPS, logLevel);
    }
}
