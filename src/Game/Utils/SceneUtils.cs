/*
 * Converts positions between scene world units and the server's integer coordinates, and places
 * points on the ground or on walkable spots. A server value is the scene value times 100, shifted
 * by half the map size minus the map centre. SetMapSys must run first, because it fills the shared
 * static width, height and centre that the ToServer and FromServer pairs read. The terrain helpers
 * cast a ray down from a fixed height, and the walkable lookups first snap through
 * PathFindingUtils and then lift the result by a small Y offset.
 */
using UnityEngine;
using Core.Utils;
namespace Game.Utils
{
    public class SceneUtils
    {
        public static int mapW; // 地图宽度
        public static int mapH; // 地图长度
        /// <summary>
        /// Height the downward ground ray starts from, so ground above this height is never hit.
        /// </summary>
        public const float USE_TO_CHANGE_Y_NUM = 99.0f;// 起始坐标Y
        /// <summary>
        /// Added to Y after a walkable point has been dropped onto the ground.
        /// </summary>
        public const float Y_OFFSET_VALUE = 0.15f;// Y坐标偏移值
        /// <summary>
        /// Map centre in server units; only its x and z (indices 0 and 2) are read.
        /// </summary>
        public static Vector3 center;

        /// <summary>
        /// 场景坐标转服务器坐标
        /// </summary>
        /// <param name="posx">场景坐标坐标</param>
        public static uint ChangeScenePosXToServer(float posx)
        {
            // Example: posx 1.5, mapW 200 and center.x 50 give temp = 150 + 100 - 50 = 200; a
            // negative temp is clamped to 0 before the cast to uint.
            float temp = posx * 100 + mapW * 0.5f - center[0];
            return (uint)(temp > 0 ? temp : 0);
        }

        /// <summary>
        /// 场景坐标转服务器坐标
        /// </summary>
        /// <param name="posz">场景坐标坐标</param>
        public static uint ChangeScenePosZToServer(float posz)
        {
            float temp = posz * 100 + mapH * 0.5f - center[2];
            return (uint)(temp > 0 ? temp : 0);
        }

        /// <summary>
        /// Same formula as ChangeScenePosXToServer, but the map width and centre are passed in
        /// instead of read from the static state, and there is no clamp to zero before the cast.
        /// </summary>
        public static uint ChangeScenePosXToServer2(float posx, int mapWidth, int mapCenterX)
        {
            return (uint)(posx * 100 + mapWidth * 0.5f - mapCenterX);
        }

        /// <summary>
        /// 场景坐标转服务器坐标
        /// </summary>
        /// <param name="posz">场景坐标坐标</param>
        public static uint ChangeScenePosZToServer2(float posz, int mapHeight, int mapCenterz)
        {
            return (uint)(posz * 100 + mapHeight * 0.5f - mapCenterz);
        }

        /// <summary>
        /// 服务器坐标转场景坐标
        /// </summary>
        /// <param name="posx">服务器X坐标</param>
        public static float ChangeScenePosXFromServer(uint posx)
        {
            // Inverse of ChangeScenePosXToServer: with the same map values, 200 gives (200 - 100 +
            // 50) * 0.01 = 1.5.
            return ((float)posx - mapW * 0.5f + center[0]) * 0.01f;
        }

        /// <summary>
        /// 服务器坐标转场景坐标
        /// </summary>
        /// <param name="posz">服务器坐标</param>
        public static float ChangeScenePosZFromServer(uint posz)
        {
            return ((float)posz - mapH * 0.5f + center[2]) * 0.01f;
        }

        public static Vector3 ConverSeverPosToTerrianVec3(Vector3 _scrVec3)
        {
            // Only x and z are converted from server units; the y passed in is discarded because
            // the terrain lookup replaces it.
            return ConvertPosToTerrianVec3(new Vector3(ChangeScenePosXFromServer((uint)_scrVec3.x),
                                                       _scrVec3.y,
                                                       ChangeScenePosZFromServer((uint)_scrVec3.z)));
        }

        /// <summary>
        /// 场景坐标转世界坐标
        /// </summary>
        /// <param name="x">X坐标</param>
        /// <param name="z">Z坐标</param>
        public static Vector3 ConvertPosToTerrianVec3(float x, float z)
        {
            RaycastHit hit;
            // Casts straight down from Y 99 against the ground layer; when nothing is hit, the
            // point falls back to Y 0.
            Ray ray = new Ray(new Vector3(x, USE_TO_CHANGE_Y_NUM, z), Vector3.down);
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, PathFindingUtils.groundLayerMask))
            {
                return hit.point;
            }
            else
            {
                return new Vector3(x, 0.0f, z);
            }
        }

        public static Vector3 ConvertPosToTerrianVec3(Vector3 _scrVec3)
        {
            return ConvertPosToTerrianVec3(_scrVec3.x, _scrVec3.z);
        }

        /// <summary>
        /// 坐标从服务器转换为世界坐标
        /// </summary>
        public static Vector3 ConvertPosToTerrianVec3FromServer(uint posx, uint posz)
        {
            float x = ChangeScenePosXFromServer(posx);
            float z = ChangeScenePosZFromServer(posz);
            return ConvertPosToTerrianVec3(x, z);
        }

        /// <summary>
        /// 获取一个可走的点
        /// </summary>
        public static Vector3 GetSceneWalkablePosFromServer(uint posx, uint posz)
        {
            float x = ChangeScenePosXFromServer(posx);
            float z = ChangeScenePosZFromServer(posz);
            Vector3 _scrVec3 = new Vector3(x, 0.0f, z);
            // Snaps to a walkable spot first and then drops that spot onto the terrain, so the
            // height matches the ground under the snapped point.
            _scrVec3 = PathFindingUtils.getWalkablePos(_scrVec3);
            _scrVec3 = ConvertPosToTerrianVec3(_scrVec3.x, _scrVec3.z);
            _scrVec3.y += Y_OFFSET_VALUE;
            return _scrVec3;
        }

        /// <summary>
        /// 获取一个可走的点
        /// </summary>
        public static Vector3 GetSceneWalkablePos(Vector3 pos)
        {
            Vector3 _scrVec3 = PathFindingUtils.getWalkablePos(pos);
            _scrVec3 = ConvertPosToTerrianVec3(_scrVec3.x, _scrVec3.z);
            _scrVec3.y += Y_OFFSET_VALUE;
            return _scrVec3;
        }

        public static Vector3 ConvertVec3ToTerrianVec3WithBackup(Vector3 _scrVec3, Vector3 backupVec3)
        {
            Vector3 Vec3 = PathFindingUtils.getWalkablePos(_scrVec3);
            return Vec3;
        }

        public static Vector3 GetLineLastWalkablePos(Vector3 a, Vector3 b)
        {
            // Takes the point PathFindingUtils reports on the segment from a to b, then snaps it
            // to a walkable spot.
            Vector3 vec = PathFindingUtils.getLineHitPos(a, b);
            vec = PathFindingUtils.getWalkablePos(vec);
            return vec;
        }

        /// <summary>
        /// 获取LOD/Slice的GameObject的Name
        /// </summary>
        public static string GetSliceGOName(string sceneGOName, int sliceIdx)
        {
            // For example, a scene object named Town with index 3 gives Town_3.
            return string.Format("{0}_{1}", sceneGOName, sliceIdx);
        }

        /// <summary>
        /// Fills the static map size and centre used by every conversion that does not take them as
        /// arguments; call this before those conversions.
        /// </summary>
        public static void SetMapSys(int width, int height, Vector3 center)
        {
            mapW = width;
            mapH = height;
            SceneUtils.center = center;
        }
    }

}
