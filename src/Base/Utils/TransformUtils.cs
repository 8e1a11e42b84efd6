using UnityEngine;

namespace Base.Utils
{
    /// <summary>
    ///   <para>Base transform utils</para>
    /// </summary>
    public class TransformUtils
    {
        /// <summary>
        /// Rotate source by dir
        /// </summary>
        public static Vector3 rotateByDir(Vector3 source, Vector3 dir)
        {
            // A back direction is treated as a half turn about Y: x and z are negated and y is
            // kept.
            if (Vector3.back == dir)
            {
                return new Vector3(-source.x, source.y, -source.z);
            }
            else if (Vector3.forward == dir)
            {
                return source;
            }
            // Turns source by the rotation that carries forward onto dir.
            return Quaternion.FromToRotation(Vector3.forward, dir) * source;
        }

        /// <summary>
        /// Rotate source by angle
        /// </summary>
        public static Vector3 rotateByAngle(float angle, Vector3 source, Vector3 axis)
        {
            // A 180 angle about Y flips x and z as above; other axes use the general rotation.
            if (180 == angle && Vector3.up == axis)
            {
                return new Vector3(-source.x, source.y, -source.z);
            }
            if (0 == angle)
            {
                return source;
            }
            return Quaternion.AngleAxis(angle, axis) * source;
        }
    }
}
