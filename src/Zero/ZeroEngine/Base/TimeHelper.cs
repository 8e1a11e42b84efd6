/*
 * Caches Unity's time values in static fields so other code reads one snapshot per Update call.
 */
namespace Zero.ZeroEngine.Base
{
    public class TimeHelper
    {
        private static float _curTime = 0;

        public static float curTime
        {
            get { return _curTime; }
        }

        private static float _curRealtime;

        public static float curRealtime
        {
            get { return _curRealtime; }
        }

        private static float _curDeltaTime;

        public static float curDeltaTime
        {
            get { return _curDeltaTime; }
        }

        /// <summary>
        /// The getters return whatever the last call captured: scaled game time, unscaled real time
        /// and last frame duration. They stay zero until the first call.
        /// </summary>
        public static void Update()
        {
            _curTime = UnityEngine.Time.time;
            _curRealtime = UnityEngine.Time.realtimeSinceStartup;
            _curDeltaTime = UnityEngine.Time.deltaTime;
        }
    }
}
