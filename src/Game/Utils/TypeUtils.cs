/*
 * Maps a job byte to a character prefab name: the values 1, 2 and 3 each return a fixed name, and
 * any other value returns an empty string.
 */
using UnityEngine;
namespace Game.Utils
{
    /// <summary>
    /// 管理类型相关的工具类
    /// 包括不同类型枚举体之间的互相转换
    /// </summary>
    public class TypeUtils
    {
        public TypeUtils()
        {

        }

        public static string GetJobPrefabNameByJob(byte _job)
        {
            switch (_job)
            {
                case 1:
                    return "J_Y_Gailun";
                case 2:
                    return "J_Y_FireMage";
                case 3:
                    return "J_Y_GurneyAvril";
                default:
                    break;
            }
            return string.Empty;
        }

    }
}
