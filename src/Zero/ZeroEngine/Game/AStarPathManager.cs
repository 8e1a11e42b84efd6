/*
 * Singleton wrapper around the A* Pathfinding Project for one map. Init creates a host GameObject
 * with an AstarPath component; SetGraphData then loads serialized graph bytes into the active
 * AstarPath and caches its first graph as a GridGraph. Path, walkability and line queries use that
 * cached graph. With no graph they fall back to permissive answers: every point walkable,
 * positions unchanged, no blocks, and a one-point path to the end. Ground heights come from
 * downward physics raycasts against the Ground1 layer.
 */
using UnityEngine;
using System.Collections.Generic;
using Pathfinding;
using System;
using Zero.ZeroEngine.Base;

namespace Zero.ZeroEngine.Game
{
    public class AStarPathManager
    {
        /// <summary>
        /// Height the ground raycast starts from. Ground surfaces above it are never hit.
        /// </summary>
        const float USE_TO_CHANGE_Y_NUM = 99f;
        /// <summary>
        /// Sampling step, in world units, for GetLineWalkPos.
        /// </summary>
        const float stepOffsetSize = 1f;
        /// <summary>
        /// First sample index GetLineWalkPos tests, so points closer than 2 steps to the start are
        /// never checked individually.
        /// </summary>
        const int ignoreIdx = 2;

        /// <summary>
        /// Default sampling step for FindDest.
        /// </summary>
        const float findDestStepOffsetSize = 0.5f;

        private AStarPathManager(){}


        private static AStarPathManager _instance = null;
        public static AStarPathManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AStarPathManager();
                }
                return _instance;
            }
        }

        private UnityEngine.GameObject _astarGO;
        private string ASTARGAMEOBJECT_NAME = "AStar";

        private Pathfinding.GridGraph _curMapGG;

        private static int findCount;

        /// <summary>
        /// Computed once when the class is initialised, so layer names must already be defined by
        /// then.
        /// </summary>
        public static int GroundLayerMask = (1 << UnityEngine.LayerMask.NameToLayer(Zero.Game.Consts.LayerType.LAYER_GROUND1));

        /// <summary>
        /// Default, BlockWall and Ground1 combined; assigned to the grid's collision height mask on
        /// every SetGraphData.
        /// </summary>
        public static UnityEngine.LayerMask DefaultHightMask = 
            (UnityEngine.LayerMask)((1 << UnityEngine.LayerMask.NameToLayer(Zero.Game.Consts.LayerType.LAYER_DEFAULT))
                | (1 << UnityEngine.LayerMask.NameToLayer(Zero.Game.Consts.LayerType.LAYER_BLOCKWALL)) 
                | (1 << UnityEngine.LayerMask.NameToLayer(Zero.Game.Consts.LayerType.LAYER_GROUND1)));

        /// <summary>
        /// Number of random tries FindAround makes before giving up.
        /// </summary>
        private static int LOGIC_MAX_TIMES = 100;

        /// <summary>
        /// FindRangeAround rotates by i * 3 degrees for i from 0 to 59 on both sides, covering up
        /// to ±177 degrees.
        /// </summary>
        private static float STEP_ANGLE = 3;
        private static int STEP_TOTAL_NUM = 60;

        /// <summary>
        /// Destroys the host object and drops the singleton, so the next Instance access builds a
        /// fresh manager with no cached graph.
        /// </summary>
        public static void DestroyAddClear()
        {
            if (_instance != null)
            {
                _instance.Destroy();
                _instance = null;
            }
        }

        /// <summary>
        /// Does nothing while the host object still exists, so repeated calls do not add more
        /// AstarPath components.
        /// </summary>
        public void Init()
        {
            if (_astarGO == null)
            {
                _astarGO = new UnityEngine.GameObject(ASTARGAMEOBJECT_NAME);
                _astarGO.AddComponent<AstarPath>();
            }
        }
        /// <summary>
        /// Only the host object is removed. _curMapGG keeps its reference until SetGraphNone or
        /// DestroyAddClear.
        /// </summary>
        public void Destroy()
        {
            UnityEngine.GameObject.DestroyImmediate(_astarGO);
            _astarGO = null;
        }



        public bool IsGraphReady()
        {
            return _curMapGG != null;
        }

        public void SetGraphNone()
        {
            _curMapGG = null;
        }

        /// <summary>
        /// Requires Init first so AstarPath.active exists. The first deserialized graph must be a
        /// GridGraph; otherwise the 'as' cast gives null and setting the height mask throws.
        /// </summary>
        public void SetGraphData(byte[] astarData)
        {
            Logger.Assert( AstarPath.active != null);
            AstarPath.active.astarData.DeserializeGraphs(astarData);
            AstarPath.active.logPathResults = Pathfinding.PathLog.None;
            AstarPath.active.showNavGraphs = AstarPath.active.showGraphs = true;
            _curMapGG = AstarPath.active.astarData.graphs[0] as GridGraph;
            _curMapGG.collision.heightMask = DefaultHightMask;
        }

        //---------------------------------------------------------------------
        // Pathfinding
        // ---------------------------------------------------------------------
        public delegate void OnPathVectorDelegate(List<Vector3> p, int index);
        /// <summary>
        /// index is handed back unchanged to callback so callers can match results to requests.
        /// Without a graph, callback runs synchronously with [end] before this returns, and the
        /// same list is returned.
        /// </summary>
        public List<Vector3> StarPath(Pathfinding.Seeker s, Vector3 begin, Vector3 end, OnPathVectorDelegate callback, int index)
        {
            if (_curMapGG != null)
            {
                OnPathDelegate onPath = (Path p) =>
                {
                    callback(p.vectorPath, index);
                };
                // The returned list is the Path object's vectorPath as it stands right after
                // StartPath; the finished route is delivered through callback.
                Path path = s.StartPath(begin, end, onPath);
                return path.vectorPath;
            }
            else
            {
                List<Vector3> ppath = null;
                ppath = new List<Vector3>() { end };
                callback(ppath, index);
                return ppath;

            }
        }

 



        /// <summary>
        /// 取得地面高度
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static Vector3 GetOnGroundPos(Vector3 pos)
        {
            //意思是说从天上USE_TO_CHANGE_Y_NUM的高度往下扫射 能找到最近第一个地面，如果找不到则高度取0
            
            Vector3 destPos = new Vector3(pos.x, USE_TO_CHANGE_Y_NUM, pos.z);
            // The input y is ignored. Example: (5, 3, 7) casts from (5, 99, 7); a Ground1 hit at y
            // 2.5 gives (5, 2.5, 7), and no hit gives (5, 0, 7).
            Ray ray = new Ray(destPos, Vector3.down);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, Mathf.Infinity, GroundLayerMask))
            {
                destPos.y = hit.point.y;
            }
            else
            {
                destPos.y = 0.0f;
            }
            return destPos;
        }

        /// <summary>
        /// 某个点是否能走
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool IsWalkable(Vector3 point)
        {
            if (_curMapGG != null)
            {
                // Judges the point by its nearest graph node, so a point outside the grid is
                // judged by whichever node lies nearest.
                Pathfinding.NNInfo ninfo = _curMapGG.GetNearest(point);
                if(ninfo.node != null)
                {
                    return ninfo.node.Walkable;
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 取得地图可走的坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Vector3 GetNearestPos(Vector3 point)
        {
            if (_curMapGG != null)
            {
                // Returns the nearest node position clamped onto the graph, without the explicit
                // constraint that GetWalkablePos passes.
                return _curMapGG.GetNearest(point).clampedPosition;
            }
            else
            {
                return point;
            }
        }

        /// <summary>
        /// 取得地图可走的坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Vector3 GetWalkablePos(Vector3 point)
        {
            if (_curMapGG != null)
            {
                Pathfinding.NNConstraint c = new Pathfinding.NNConstraint();
                // Unlike GetNearestPos, this uses GetNearestForce with an explicit NNConstraint.
                return _curMapGG.GetNearestForce(point, c).clampedPosition;
            }
            else
            {
                return point;
            }
        }

        /// <summary>
        /// 以pos为中心,点在一定范围内寻找地图可走坐标
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public Vector3 FindAround(Vector3 point, float dis)
        {
            for (int i = 0; i < LOGIC_MAX_TIMES; ++i)
            {
                // The int overload of Random.Range excludes the maximum, so angles are whole
                // degrees from 0 to 359.
                float angle = UnityEngine.Random.Range(0, 360);
                Vector3 v = point + UnityEngine.Quaternion.AngleAxis(angle, UnityEngine.Vector3.up) * Vector3.forward * dis;
                // Candidates are put on the ground before testing. If all 100 tries fail, point is
                // returned unchanged and not grounded.
                v = GetOnGroundPos( v );
                if (IsWalkable(v))
                {
                    return v;
                }
            }
            return point;
        }

        /// <summary>
        /// 以pos为中心，在一定范围内，寻找空格，优先中找lookPos
        /// </summary>
        /// <param name="lookPos"></param>
        /// <param name="centerPos"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        public Vector3 FindRangeAround(Vector3 lookPos, Vector3 centerPos, float range)
        {
            // First tries the spot at distance range from centerPos toward lookPos. Example:
            // center (0,0,0), look (10,0,0), range 4 gives (4,0,0). Candidates are not grounded,
            // and if lookPos equals centerPos the direction is zero, so every candidate is
            // centerPos.
            Vector3 result = (range) * (lookPos - centerPos).normalized + centerPos;
            if(IsWalkable(result))
            {
                return result;
            }
            Vector3 dir = (lookPos - centerPos).normalized;
            for(int i = 0; i < STEP_TOTAL_NUM ; ++i)
            {
                // Alternates +i*3 and -i*3 degrees about the vertical axis, widening outward from
                // the look direction. At i = 0 the same spot is tested twice.
                float angle = i * STEP_ANGLE ;
                Vector3 tmpDir = ( UnityEngine.Quaternion.AngleAxis(angle, UnityEngine.Vector3.up) * dir).normalized;
                result = (range) * (tmpDir) + centerPos;
                if (IsWalkable(result))
                {
                    return result;
                }

                angle = -i * STEP_ANGLE;
                tmpDir = (UnityEngine.Quaternion.AngleAxis(angle, UnityEngine.Vector3.up) * dir).normalized;
                result = (range) * (tmpDir) + centerPos;
                if (IsWalkable(result))
                {
                    return result;
                }
            }

            // No walkable spot on the arc: the original lookPos is returned, not a point on the
            // circle.
            return lookPos;
        }



        /// <summary>
        /// 直线查找可走的位置
        /// </summary>
        /// <param name="v1"></param>
        /// <param name="v2"></param>
        /// <returns></returns>
        public Vector3 GetLineWalkPos(Vector3 v1, Vector3 v2)
        {
            v1 = GetOnGroundPos(v1);
            v2 = GetOnGroundPos(v2);
            Vector3 ddir = v2 - v1;
            Vector3 dir = ddir.normalized * stepOffsetSize;
            // Example: a grounded distance of 5.3 gives total 6, so samples at 2, 3, 4 and 5 units
            // from v1 are tested.
            int total = Mathf.CeilToInt(ddir.magnitude / dir.magnitude) ; // 每stepOffsetSize个长度取一个坐标点

            // For distances of two steps or less the loop does not run, so v2 itself is the
            // answer, falling back to v1 if v2 is not walkable.
            Vector3 result = total > ignoreIdx ? v1 : v2;
            if(!IsWalkable(result))
            {
                result = v1;
            }

            for (int i = ignoreIdx; i < total; ++i)
            {
                Vector3 v = v1 + dir * i;
                v = GetOnGroundPos(v);
                // Stops at the first blocked sample, so the result is the farthest point reachable
                // along an unbroken walkable run, or v1.
                if (!IsWalkable(v))
                {
                    break;
                }
                result = v;
            }

            return result;
        }

        /// <summary>
        /// 寻找距离目标点range距离的点，如果目标点不可走，则取最近的可达点
        /// </summary>
        /// <param name="srcPos"></param>
        /// <param name="targetPos"></param>
        /// <param name="range"></param>
        /// <returns></returns>
        public Vector3 FindDest(Vector3 srcPos, Vector3 targetPos, float range, float destStep = findDestStepOffsetSize)
        {
            // Walks from targetPos toward srcPos for range units in steps of destStep.
            Vector3 ddir = srcPos - targetPos;
            Vector3 startDir = ddir.normalized;
            ddir = startDir * range;

            Vector3 dir = startDir * destStep;
            // Example: range 2 and step 0.5 give total 4, with samples at 0.5, 1, 1.5 and 2 units
            // from the target.
            int total = Mathf.FloorToInt(ddir.magnitude / dir.magnitude); // 每destStep个长度取一个坐标点

            // Stays at targetPos, ungrounded, when the first sample is already blocked.
            Vector3 result = targetPos;
            int i = 1;
            for (; i <= total; ++i)
            {
                Vector3 v = targetPos + dir * i;
                v = GetOnGroundPos(v);
                if (!IsWalkable(v))
                {
                    break;
                }
                result = v;
            }
            // i > total only when every sample was walkable. The exact range point is then tried,
            // covering the remainder when range is not a multiple of the step; range 2.2 with step
            // 0.5 last samples 2.0 and then tests 2.2.
            if (i > total)
            {
                Vector3 v = targetPos + ddir;
                v = GetOnGroundPos(v);
                if( IsWalkable(v))
                {
                    result = v;
                }
            }

            return result;
        }

        /// <summary>
        /// 测试两点间是否有障碍物
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public bool HasLineBlock(Vector3 a, Vector3 b)
        {
            if (_curMapGG != null)
            {
                // True means the line crosses an obstacle on the graph; with no graph, nothing is
                // ever reported as blocked.
                return _curMapGG.Linecast(a, b);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns where the segment from a to b first hits an obstacle on the graph, or b when it
        /// is clear or no graph is loaded.
        /// </summary>
        public Vector3 GetLineHitPos(Vector3 a, Vector3 b)
        {
            GraphHitInfo h = new GraphHitInfo();
            if (_curMapGG != null)
            { 
                //使用Line的 因为ray是从a向b找 b可能不一定存在了
                bool ret = _curMapGG.Linecast(a, b, null, out h);
                if(ret)
                {
                    return h.point;
                }
                return b;
            }
            else
            {
                return b;
            }
        }









    } // end AStarPathManager
} // end namespace
