/*
 * Holds stateless combat math: a deterministic table lookup keyed by a hit's identifiers, chance
 * and interpolation helpers using UnityEngine.Random, a random flat offset, and an XZ-plane box
 * test whose angle overload converts degrees to a direction and calls the vector version.
 */
using System;
using UnityEngine;


namespace Base.Utils
{
    public class MathUtils
    {
        private static int[] RAND_POOL = {13,91,33,15,56,7,21,53,6,3,63,36,10,20,83,17,45,14,1,54,32,23,47,80,50,27,22,92,69,46,88,30,31,19,12,25,95,38,11,26,18,37,89,4,24,99,67,72,29,43,87,60,65,100,66,58,84,96,79,93,41,73,40,39,5,55,75,64,71,8,74,97,44,49,42,28,34,77,90,86,76,85,98,82,62,70,9,61,52,48,2,81,94,57,78,51,68,35,16,59};
        public static int getFakeRandom(int skillUid, int skillId, int skillLv, int hitCount, ulong attackerUid, ulong targetUid, int uniCount, FAKE_RAND_TYPE randType)
        {
            // Int addition wraps on overflow and the ulong ids keep only their low 32 bits, so num
            // may be negative; equal arguments always give the same entry.
            int num = skillUid + skillId + skillLv + hitCount + (int)attackerUid + (int)targetUid + (int)randType + uniCount;
            int rankIndex = num % RAND_POOL.Length;
            // C# % keeps the dividend's sign: with the 100-entry table a sum of -7 gives -7, which
            // is moved here to index 93.
            if (rankIndex < 0)
            {
                rankIndex += RAND_POOL.Length;
            }
            return RAND_POOL[rankIndex];
        }
        // 50-50浮动
        public static int getChanceFix(int percent, int fixMinBound, int fixMaxBound)
        {
            // Percent 50 between 10 and 20 gives 10 + (int)(10*50/100f) = 15.
            return fixMinBound + (int)((fixMaxBound - fixMinBound) * percent / 100f);
        }
        // 小数概率
        public static bool getChance(float percent)
        {
            return UnityEngine.Random.Range(0f, 1f) <= percent;
        }
        // 整数概率对决（10-20）
        public static bool getChanceInt(int percent)
        {
            return UnityEngine.Random.Range(0, 100) <= percent;
        }
        // 随时特定范围的随机位置
        public static Vector3 getRandomPos(float amount)
        {
            return new Vector3(UnityEngine.Random.Range(-amount, amount), 0, UnityEngine.Random.Range(-amount, amount));
        }
        // 框碰撞判断
        public static bool isInBoxCheck(Vector3 targetPos, Vector3 center, Vector3 dir, float width, float range, float bodyRange, bool cutBack)
        {
            targetPos.y = 0;
            center.y = 0;
            dir.y = 0;
            //选取目标的方向点
            Vector3 centerLines = targetPos - center;
            // For a unit dir, the cross product's length is the sideways distance from the centre
            // line and the dot product is the signed distance along it.
            float distanceWidth = Vector3.Cross(centerLines, dir.normalized).magnitude;
            float distanceRange = Vector3.Dot(centerLines, dir.normalized);
            return distanceWidth <= width * 0.5f + bodyRange
                            && (!cutBack || distanceRange > -bodyRange / 2)
                             && (Mathf.Abs(distanceRange) < (range + bodyRange));
        }

        public static bool isInBoxCheck(Vector3 targetPos, Vector3 center, float angle, float width, float range, float bodyRange, bool cutBack)
        {
            Vector3 dir = Quaternion.AngleAxis(angle, Vector3.up) * Vector3.forward;
            return isInBoxCheck(targetPos, center, dir, width, range, bodyRange, cutBack);
        }
    }
}
