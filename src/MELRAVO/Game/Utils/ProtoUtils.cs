/*
 * Converts between directions on the x–z plane and whole-degree angles, and turns integer
 * coordinates into positions. Dir2Angle and Angle2Dir share one convention, so they round-trip.
 */
using UnityEngine;

using MELRAVO.Game.Role.Player;

namespace MELRAVO.Game.Utils
{
    public class ProtoUtils
    {

        /// <summary>
        ///  由朝向计算出角度值（世界坐标系）
        /// 计算区间[0,360]
        /// </summary>
        /// <param name="dir"></param>
        public static int Dir2Angle(Vector3 dir)
        {
            dir.y = 0;
            // Vector3.Angle is unsigned (0–180) and the cast truncates it. A positive z mirrors
            // the angle, so (0,0,1) gives 90 and then 270, while (1,0,0) gives 0.
            int angle = (int)Vector3.Angle(Vector3.right, dir);
            
            if (dir.z > 0)
                angle = 360 - angle;

            return angle;
        }

        /// <summary>
        ///  由角度值算出朝向（世界坐标系）
        /// 取值区间[0,360]
        /// </summary>
        /// <param name="angle"></param>
        public static Vector3 Angle2Dir(int angle)
        {
            var res = Vector3.zero;

            res.x = Mathf.Cos(angle * Mathf.Deg2Rad);
            // The negated sine matches Dir2Angle: 270 gives (0,0,1).
            res.z = -Mathf.Sin(angle * Mathf.Deg2Rad);

            return res;
        }

        /// <summary>
        /// 由目标方向计算出动力（世界坐标系）
        /// 取值区间[0,1]
        /// </summary>
        /// <param name="dir"></param>
        /// <returns></returns>
        public static float Dir2Power(Vector3 dir)
        {
            // Returns the length of dir as given, so its range depends on what callers pass.
            return dir.magnitude;
        }

        public static Vector3 ToVec3(int x, int z)
        {
            var pos = Vector3.zero;
            // Inputs are thousandths of a unit, so 1500 becomes 1.5.
            pos.x = x / 1000f;
            pos.z = z / 1000f;
            return pos;
        }
    }
}
