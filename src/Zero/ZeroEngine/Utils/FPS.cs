/*
 * Shows an on-screen FPS toggle. When it is on, it draws FPS, memory figures and device info, plus
 * buttons for C# GC, a Lua GC call and unloading unused assets. Update averages frames over each
 * updateInterval window. Used and Lua memory are re-queried at most every updateMemoryInterval
 * seconds. The last instance to run Awake is kept in the static instance.
 */
using UnityEngine;

namespace Zero.ZeroEngine.Utils
{
    public class FPS : MonoBehaviour
    {
        const int fontSize = 30;

        public static FPS instance = null;

        public float updateInterval = 0.5F;

        private float lastInterval;
        private int frames = 0;
        private float fpsnum;

        public float updateMemoryInterval = 5;
        private float lastUpdateMemory;
        public static string memory = "query mem";

        /// <summary>
        /// Zero turns off OnDrawSystemState entirely.
        /// </summary>
        private uint mShowSystemStateLevel = 1;
        public uint ShowSystemStateLevel
        {
            get { return mShowSystemStateLevel; }
            set { mShowSystemStateLevel = value; }
        }

        /// <summary>
        /// Text from PhoneUtil.GetUsedMem, parsed as an unsigned integer on each draw. It starts as
        /// "0" so parsing works before the first query.
        /// </summary>
        private string usedMemSize = "0";

        public int num = 0;

        public string logMsg;
        public uint curMapID;
        public Vector3 pos;

        private bool isShowOutLog = false;  
        private bool isShowMore = false;
        private GUIStyle style = null;


        private double luaMem;
        //system
        private bool cgc;
        private bool lgc;
        private bool rgc;

        /// <summary>
        /// Unscaled time of the last C# GC, Lua GC and Unload press. Each button stays hidden until
        /// over a second later. t3 starts at zero.
        /// </summary>
        private float t1;
        private float t2;
        private float t3;

        private float _leveltime;

        void Awake()
        {
            instance = this;

            this.lastUpdateMemory = 0;
            this.lastInterval = Time.realtimeSinceStartup;

            this.style = new GUIStyle();
            this.style.normal.background = null;
            this.style.normal.textColor = Color.green;
            this.style.fontSize = FPS.fontSize;

            this.t1 = Time.unscaledTime;
            this.t2 = Time.unscaledTime;


        }

        void Start()
        {

        }

        void OnDrawSystemState()
        {
            if (mShowSystemStateLevel <= 0)
                return;

            float t = Time.realtimeSinceStartup;
            // lastUpdateMemory starts at 0, so the first draw queries at once.
            if (t > lastUpdateMemory + updateMemoryInterval)
            {
                this.usedMemSize = Core.Utils.PhoneUtil.GetUsedMem();
                lastUpdateMemory = t;

                luaMem = (double)LuaScriptMgr.Instance.CallLuaFunction("GetLuaMemory")[0];
            }

            uint usedMem = 0u;
            usedMem = System.UInt32.Parse(usedMemSize);

            // Argument 3, luaMem divided by 1024 with no decimals, appears in parentheses after
            // the used memory.
            string strM = string.Format("GraMem:{0} UseMem:{1}({3:F0})/{2} (MB)\n", SystemInfo.graphicsMemorySize, usedMemSize, SystemInfo.systemMemorySize, luaMem/1024);

            int left = 5; int top = Screen.height - 10;
            int width = Screen.width; int height = 32 * 1;

            // Below 300 the text is green (both first branches), below 400 yellow, below 500 red,
            // otherwise purple.
            if (usedMem < 200)
            {
                style.normal.textColor = Color.green;
            }
            else if (usedMem < 300)
            {
                style.normal.textColor = Color.green;
            }
            else if (usedMem < 400)
            {
                style.normal.textColor = Color.yellow;
            }
            else if (usedMem < 500)
            {
                style.normal.textColor = Color.red;
            }
            else
            {
                style.normal.textColor = new Color(0x9f / 255f, 0x41 / 255f, 0xc8 / 255f);
            }

            // With More, the memory line rises 7 rows of 32 (224) above top, leaving room beneath
            // it for the 160-high device block.
            int mulLineNum = 1;
            if (isShowMore)
            {
                mulLineNum = 7;
            }

            GUI.contentColor = Color.green;
            GUI.Box(new Rect(left, 220, width, height), " FPS: " + fpsnum.ToString("f2"), style);

            GUI.Label(new Rect(left, top - height * mulLineNum, width, height), strM, style);
            if (isShowMore)
            {
                GUI.contentColor = Color.white;
                const int len = 160;
                height += len;

                GUI.Label(new Rect(left, top - height, width, len), "OS:" + SystemInfo.operatingSystem 
                    + "\nDN:" + SystemInfo.deviceName 
                    + "\nDM:" + SystemInfo.deviceModel 
                    + "\nGDN:" + SystemInfo.graphicsDeviceName
                    + "\nGDV:" + SystemInfo.graphicsDeviceVersion
                    + "\nPT:" + SystemInfo.processorType
                    + "\n", style);

                height += 32;
            }

            // The background spans 32 rows alone, or 224 with More, and ends at top.
            GUI.Box(new Rect(left, top - height, width, height), string.Empty);
        }

        void OnGUI()
        {
            // Drawn before the toggle, so it uses the toggle value from the previous OnGUI call.
            if (isShowOutLog)
            { 
                OnDrawSystemState();
            }
            GUI.color = Color.white;

            float t = Time.unscaledTime;
            
            isShowOutLog = GUI.Toggle(new Rect(0, 0, 50, 40), isShowOutLog, "FPS", style);

            if (isShowOutLog)
            {
                isShowMore = GUI.Toggle(new Rect(0, 50, 50, 40), isShowMore, "More", style);

                {
                    // Each button takes two passes. A click sets the flag; the next OnGUI call
                    // runs the action, clears the flag and stamps the time.
                    if (cgc)
                    {
                        cgc = false;
                        System.GC.Collect();
                        t1 = t;
                    }
                    else if ((t - t1) > 1.0f)
                    {
                        cgc = GUI.Toggle(new Rect(200, 0, 50, 40), cgc, "C#GC", style);
                    }
                }

                {
                    if (lgc)
                    {
                        lgc = false;
                        LuaScriptMgr.Instance.CallLuaFunction("LuaGC");
                        t2 = t;
                    }
                    else if ((t - t2) > 1.0f)
                    {
                        lgc = GUI.Toggle(new Rect(200, 50, 50, 40), lgc, "LuaGC", style);
                    }
                }

                {
                    if (rgc)
                    {
                        rgc = false;
                        Resources.UnloadUnusedAssets();
                        t3 = t;
                    }
                    else if ((t - t3) > 1.0f)
                    {
                        rgc = GUI.Toggle(new Rect(350, 50, 50, 40), rgc, "Unload", style);
                    }
                }

            }
        }

        // Update is called once per frame
        void Update()
        {
            ++frames;
            float timeNow = Time.realtimeSinceStartup;
            if (timeNow > lastInterval + updateInterval)
            {
                // For example, 31 frames in 0.52 s gives about 59.6. The window then restarts.
                fpsnum = frames / (timeNow - lastInterval);
                frames = 0;
                lastInterval = timeNow;
            }

        }
    }
}
