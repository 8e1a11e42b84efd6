/*
 * Static helpers that answer ground-height and walkability questions for positions, using a
 * downward raycast against the ground layer and the active A* graph. getOnGroundPos snaps a point
 * to the ground. isWalkable and the nearest-position queries consult A* only once astarReady is
 * set and AstarPath.active exists; until then every point counts as walkable and positions come
 * back unchanged. The search helpers sample candidate points, ground them, test walkability and
 * return the first or last good one. The line checks use curGG and treat the segment as open when
 * it is null.
 */
using UnityEngine;
using System;
using Pathfinding;
using Zero.ZeroEngine.Base;
namespace Core.Utils
{
    public class PathFindingUtils
    {
        private static int findCount = 0;
        /// <summary>
        /// A bitmask with only the ground layer's bit set, so the raycast in getOnGroundPos ignores
        /// colliders on other layers.
        /// </summary>
        public static int groundLayerMask = 1 << LayerMask.NameToLayer(Zero.Game.Consts.LayerType.LAYER_GROUND1);
        /// <summary>
        /// The ray starts at this height, so ground lying above y = 99 is never hit.
        /// </summary>
        private const float USE_TO_CHANGE_Y_NUM = 99f; //用于计算某点位置的y坐标值,代表一个较大的值
        /// <summary>
        /// This flag gates every A* query here; while it is false, isWalkable returns true and the
        /// nearest-position helpers return their input.
        /// </summary>
        public static bool astarReady = false;
        /// <summary>
        /// getWalkablePos, hasLineBlock and getLineHitPos read this field; a null value makes the
        /// line checks report no block.
        /// </summary>
        public static GridGraph curGG = null;
        public static float blockSize = 0.5f;
        /// <summary>
        /// This is the upper bound on random tries in findAround.
        /// </summary>
        private static int LOGIC_MAX_TIMES = 100;

        public PathFindingUtils()
        {
        }

        /// <summary>
        /// 得到point点水平面上Y等于99的X,Z点在地面的位置
        /// </summary>
        /// <param name="point"></param>
        public static Vector3 getOnGroundPos(Vector3 pos)
        {
            Vector3 rayPos = new Vector3(pos.x, USE_TO_CHANGE_Y_NUM, pos.z);
            Ray r = new Ray(rayPos, Vector3.down); //从天而降
            RaycastHit act;
            // The ray has no distance limit and uses the ground mask. On a hit the sample takes
            // the ground's height; on a miss it falls back to y = 0.
            if (Physics.Raycast(r, out act, float.PositiveInfinity, groundLayerMask))
            {
                rayPos.y = act.point.y;
            }
            else
            {
                rayPos.y = 0;
            }
            return rayPos;
        }

        /// <summary>
        /// pos是否可行走
        /// </summary>
        /// <param name="point"></param>
        public static bool isWalkable(Vector3 point)
        {
            if (astarReady && AstarPath.active != null)
            {
                NNInfo info = AstarPath.active.GetNearest(point);
                if (info.node != null) //可能找不到路点
                {
                    return info.node.Walkable;
                }
                return false;
            }
            // With no graph ready, every point is treated as walkable.
            return true;
        }

        /// <summary>
        /// 得到与目标点最近的路点位置
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Vector3 getNearestPos(Vector3 point)
        {
            if (astarReady && AstarPath.active != null)
            {
                NNInfo info = AstarPath.active.GetNearest(point);
                // This returns the clamped position from the nearest-node query rather than the
                // node itself.
                return info.clampedPosition;
            }
            return point;
        }

        /// <summary>
        /// 得到与目标点最近的路点位置，尽量按照原来的y轴高度 --- 多楼层情况下的处理（没有意义）
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public static Vector3 getWalkablePos(Vector3 point)
        {
            if (astarReady && AstarPath.active != null)
            {
                // A default constraint is used. When curGG is set, the search is forced onto that
                // one graph; otherwise it goes through the active AstarPath.
                NNConstraint nnc = new NNConstraint();
                if (curGG != null)
                {
                    return curGG.GetNearestForce(point, nnc).clampedPosition;
                }
                else
                {
                    return AstarPath.active.GetNearest(point, nnc).clampedPosition;
                }
            }
            return point;
        }
        /// <summary>
        /// random寻找周围一点, 且能到达终点
        /// </summary>
        /// <param name="point"></param>
        /// <param name="dis"></param>
        /// <returns></returns>
        public static Vector3 findAround(Vector3 point, float dis)
        {
            // Tries up to LOGIC_MAX_TIMES random headings at distance dis. Each candidate is
            // grounded before the walk check, and if none passes, the original point is returned.
            for (int i = 0; i < LOGIC_MAX_TIMES; ++i )
            {
                // Both bounds are ints, so this yields a whole number of degrees from 0 to 359.
                float angle = UnityEngine.Random.Range(0, 360);
                Vector3 nextPos = point + Quaternion.AngleAxis(angle, Vector3.up) * Vector3.forward * dis;
                nextPos = getOnGroundPos(nextPos);
                if (isWalkable(nextPos))
                {
                    return nextPos;
                }
            }
            return point;
        }

        /// <summary>
        /// With 3-degree steps over 60 iterations, findRangeAround sweeps at most 177 degrees to
        /// each side of the start direction.
        /// </summary>
        private static float STEP_ANGLE = 3; //相邻两个方向夹角  10线
        private static int STEP_TOTAL_NUM = 60;

        /// <summary>
        /// 1.从lookPos向centerPos方向,找到距离centerPos最近的距离为range的点 
        /// 2.若计算出的点不可走,则以该点为中心点（视野角没有效果），向左右两侧搜索，直到找到任意一个可走的点，默认转90度就应该找到，不用多转15度    
        /// </summary>
        /// <param name="lookPos">视野的位置</param>
        /// <param name="centerPos">怪物的位置</param>
        /// <param name="range">怪物的攻击距离</param>
        /// <returns></returns>
        public static Vector3 findRangeAround(Vector3 lookPos, Vector3 centerPos, float range)
        {
            // This is the point at distance range from centerPos toward lookPos. For example,
            // centerPos (0,0,0), lookPos (10,0,0) and range 2 give (2,0,0). These candidates are
            // not grounded before the walk check.
            Vector3 nextPos = range * (lookPos - centerPos).normalized + centerPos;
            if (isWalkable(nextPos))
            {
                return nextPos;
            }

            Vector3 dir = (lookPos - centerPos).normalized;
            // Alternates sides: i = 0 retries the straight direction, then +3°, -3°, +6°, -6° and
            // so on up to ±177°. The first walkable point is returned, and lookPos itself if none
            // is found.
            for (int i = 0; i < STEP_TOTAL_NUM; ++i)
            {
                float angle = i * STEP_ANGLE;
                Vector3 newDir = (Quaternion.AngleAxis(angle, Vector3.up) * dir).normalized;
                nextPos = range * newDir + centerPos;
                if (isWalkable(nextPos))
                {
                    return nextPos;
                }

                angle = -i * STEP_ANGLE;
                newDir = (Quaternion.AngleAxis(angle, Vector3.up) * dir).normalized;
                nextPos = range * newDir + centerPos;
                if (isWalkable(nextPos))
                {
                    return nextPos;
                }
            }
            return lookPos;
        }

        

        /// <summary>
        /// Walks from v1 toward v2 in stepOffsetSize samples and returns the farthest grounded
        /// point reached before the line first becomes unwalkable.
        /// </summary>
        public static Vector3 getLineWalkPos(Vector3 v1, Vector3 v2)
        {
            v1 = getOnGroundPos(v1);
            v2 = getOnGroundPos(v2);
            Vector3 sub = v2 - v1;
            Vector3 stepSub = sub.normalized * stepOffsetSize;
            // Counts 1-unit steps, rounded up. For example, a 4.3-unit segment gives 5, so samples
            // i = 2, 3 and 4 are tested at 2, 3 and 4 units from v1.
            int totalStep = Mathf.CeilToInt(sub.magnitude / stepSub.magnitude);
            // With samples to check this starts at v1, else at v2 (v1 when v2 is not walkable). The
            // walk from v1 stops at the first unwalkable sample and keeps the last walkable one before it.
            Vector3 lastWalkable = totalStep > 2 ? v1 : v2;
            if (!isWalkable(lastWalkable))
            {
                lastWalkable = v1;
            }
            for (int i = 2; i < totalStep; ++i) //不处理两个靠边的格子(2)
            {
                Vector3 cur = v1 + stepSub * i;
                cur = getOnGroundPos(cur);
                if (!isWalkable(cur))
                {
                    break;
                }
                lastWalkable = cur;
            }
            return lastWalkable;
        }

        /// <summary>
        /// This is the sample spacing for getLineWalkPos.
        /// </summary>
        private const float stepOffsetSize = 1f; //整条线段粗略处理   
        private const int ignoreIdx = 2; //线段边缘忽略掉几个格子
        /// <summary>
        /// This is the default sample spacing for findDest.
        /// </summary>
        private const float findDestStepOffsetSize = 0.5f;

        /// <summary>
        /// 为了性能考虑,退而求其次,范围不可大于3
        /// </summary>
        /// <param name="srcPos"></param>
        /// <param name="targetPos"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        public static Vector3 findDest(Vector3 srcPos, Vector3 targetPos, float range, float destStep = findDestStepOffsetSize)
        {
            // Moves outward from targetPos toward srcPos, at most range away, in destStep samples.
            // It keeps the last walkable grounded sample, so targetPos is returned if the first
            // sample already fails.
            Vector3 sub = srcPos - targetPos;
            Vector3 dir = sub.normalized;
            sub = dir * range;
            Vector3 stepSub = dir * destStep;
            // Whole steps only. For example, range 2.2 with destStep 0.5 gives 4 samples at 0.5,
            // 1.0, 1.5 and 2.0 from targetPos.
            int totalStep = Mathf.FloorToInt(sub.magnitude / stepSub.magnitude);
            Vector3 lastWalkable = targetPos; //可以直接到达

            int i = 1;
            for (; i <= totalStep; ++i)
            {
                Vector3 cur = targetPos + stepSub * i;
                cur = getOnGroundPos(cur);
                if (!isWalkable(cur))
                {
                    break;
                }
                lastWalkable = cur;
            }
            // The exact end at distance range is tried only when every sample passed, so a
            // leftover such as the last 0.2 is still checked.
            if (i > totalStep)
            {
                Vector3 end = targetPos + sub;
                end = getOnGroundPos(end);
                if (isWalkable(end))
                {
                    lastWalkable = end;
                }
            }
            return lastWalkable;
        }
        

        /// <summary>
        /// 优先直线走(距离不考虑),不只支持水平直线!!!
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public static bool hasLineBlock(Vector3 a, Vector3 b)
        {
            if (curGG != null)
            {
                // Linecast reports true when the segment from a to b meets an obstacle on the grid
                // graph.
                return curGG.Linecast(a, b);
            }
            else //没有寻路信息则应该默认都是无阻挡的
            {
                return false;
            }
        }

        public static Vector3 getLineHitPos(Vector3 a, Vector3 b)
        {
            if (curGG != null)
            {
                GraphHitInfo hitInfo;
                // On a block, hitInfo.point is where the segment meets the obstacle; when the
                // segment is open, b is returned as the reachable end.
                bool block = curGG.Linecast(a, b, null, out hitInfo);
                if (block)
                {
                    return hitInfo.point;
                }
                else
                {
                    return b;
                }
            }
            else //没有寻路信息则应该默认都是无阻挡的
            {
                return b;
            }
        }
    }
}
