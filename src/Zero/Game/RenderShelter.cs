/*
 * Keeps every live render object in one lazily created singleton and hands creation, loading,
 * lookup, removal and per-frame ticks to a nested RenderList. AddRender builds a render for a
 * RenderType, tags it with that type in mgr, starts its load and files it by type and UID. Dummies
 * go to a separate list held by reference. The owner calls the static Update and then LaterUpdate
 * each frame: Update ticks the typed renders first and dummies after, and LaterUpdate applies the
 * queued removals. The public remove methods here skip that queue and dispose at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Zero.Game.Role;

namespace Zero.Game
{
    public class RenderShelter
    {
        /// <summary>
        /// Owns every render; all public methods below delegate to it.
        /// </summary>
        RenderList _renderList;
        /// <summary>
        /// Root GameObject made with the singleton at the world origin with unit scale; it is only
        /// exposed through Final here.
        /// </summary>
        GameObject _final;
        /* Get And Set */
        static RenderShelter _instance = null;
        /// <summary>
        /// Created on first read. The constructor is private, so this getter is the only place an
        /// instance is made, and that first read also creates the _Shelter_ object in the scene.
        /// </summary>
        public static RenderShelter Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new RenderShelter();
                }
                return _instance;
            }
        }

        private RenderShelter()
        {
            _instance = this;
            _renderList = new RenderList();
            _final = new GameObject("_Shelter_");
            _final.transform.position = Vector3.zero;
            _final.transform.localScale = Vector3.one;
        }
        
        /// <summary>
        /// Static so the game loop can tick without holding the instance; reading Instance here
        /// creates the singleton if it does not exist yet.
        /// </summary>
        public static void Update(float deltatime)
        {
            Instance._renderList.Update(deltatime);
        }
        
        /// <summary>
        /// Runs after Update. It applies the removals queued in RenderList, disposing queued typed
        /// renders and dropping queued dummies from the dummy list.
        /// </summary>
        public static void LaterUpdate()
        {
            Instance._renderList.LaterUpdate();
        }

        public GameObject Final { get { return _final; } }

        /// <summary>
        /// Disposes every typed render whose _canClear is true; the other typed renders and all
        /// dummies are kept.
        /// </summary>
        public void Init()
        {
            ClearAll();
        }

        /// <summary>
        /// Dummy requests return straight from CreateDummy, so they skip the mgr tag and the typed
        /// dictionary. Other types get mgr set to the enum's integer value, and AnimCtrl.StartLoad
        /// reads mgr to build its asset path. renderData may be null and is passed to StartLoad
        /// unchanged. A second render with the same type and UID makes Dictionary.Add throw.
        /// </summary>
        public BaseRender AddRender(RenderType renderType,ulong uid, RenderData renderData = null)
        {
            BaseRender br = null;
            switch (renderType)
            {
                case RenderType.RoleRender:
                    br = new Zero.Game.Role.RoleRender(uid);
                    break;
                case RenderType.ModelRender:
                    br = new Zero.Game.Role.ModelRender(uid);
                    break;
                case RenderType.TriggerRender:
                    br = new Zero.Game.Role.TriggerRender(uid);
                    break;
                case RenderType.DummyRender:
                    br = CreateDummy(renderData);
                    return br;
                default:
                    break;
            }
            // Set before StartLoad so the type tag is already in place when loading reads it.
            br.mgr = (int)renderType;
            br.StartLoad(renderData);
            _renderList.AddRender(br);
            return br;
        }

        /// <summary>
        /// Dummies always use UID 0 and live in a list rather than the typed dictionary;
        /// RenderList._RemoveRender relies on that UID 0 to send their removal to the list.
        /// </summary>
        public BaseRender CreateDummy(RenderData renderData = null)
        {
            BaseRender br = null;
            br = new Zero.Game.Role.RoleRender(0);
            br.StartLoad(renderData);
            _renderList.AddDummy(br);
            return br;
        }

        /// <summary>
        /// Restarts loading for a render already registered under this UID in any type slot. It
        /// returns null without starting anything when renderdata is null or no render has that
        /// UID.
        /// </summary>
        public BaseRender LoadRender(ulong uid,RenderData renderdata)
        {
            if(renderdata != null)
            {
                BaseRender br = null;
                if (_renderList.GetRender(uid, out br))
                {
                    br.StartLoad(renderdata);
                }
                return br;
            }
            return null;

        }
        /// <summary>
        /// Overload for a held reference; a null render or null data is ignored without error.
        /// </summary>
        public void LoadRender(BaseRender baserender, RenderData renderdata)
        {
            if (renderdata != null && baserender != null)
            {
                baserender.StartLoad(renderdata);
            }
        }
        /// <summary>
        /// Looks the UID up in the typed dictionaries only, so dummies are never found here. It
        /// returns the render after asking it to reload, or null when absent.
        /// </summary>
        public BaseRender Reload(ulong uid,int reloadtime = 0)
        {
            BaseRender br = null;
            if (_renderList.GetRender(uid, out br))
            {
                br.ReLoad(reloadtime);
            }
            return br;
        }
        public void Reload(BaseRender baserender,int reloadtime = 0)
        { 
            if (baserender != null)
            {
                baserender.ReLoad(reloadtime);
            }
        }

        /// <summary>
        /// Passes false to LogicStay on the render; baserender must not be null.
        /// </summary>
        public void LoadError(BaseRender baserender)
        {
            baserender.LogicStay(false);
        }

        /// <summary>
        /// AllRender searches every type slot by UID. An unknown UID yields null, which
        /// RemoveRenderAtOnce turns into false.
        /// </summary>
        public bool RemoveRender(RenderType rendertype, ulong uid)
        {
            return _renderList.RemoveRenderAtOnce(_renderList.GetRender(rendertype, uid));
        }

        /// <summary>
        /// Disposes at once instead of waiting for LaterUpdate. It must not be called while
        /// RenderList.Update is enumerating the same dictionary, or that enumeration throws.
        /// </summary>
        public bool RemoveRender(BaseRender baserender)
        {
            return _renderList.RemoveRenderAtOnce(baserender);
        }

        /// <summary>
        /// Returns false when nothing of that type was ever added; AllRender clears every slot.
        /// </summary>
        public bool ClearRenderType(RenderType rendertype)
        {
            return _renderList.ClearRenderType(rendertype);
        }

        public bool ClearAll()
        {
            return _renderList.ClearAll();
        }

        /// <summary>
        /// Counts only that type's dictionary; dummies are never counted.
        /// </summary>
        public int GetCount(RenderType renderType )
        {
            return _renderList.GetCount(renderType);
        }

        public int GetCount()
        {
            return _renderList.GetCount();
        }

        /// <summary>
        /// Searches the type slots in ascending order and returns the first render with the UID, or
        /// null.
        /// </summary>
        public BaseRender GetRender(ulong uid)
        {
            return _renderList.GetRender(uid);
        }
        /* NestClass For Render List  */
        class RenderList
        {
            /// <summary>
            /// Renders grouped by RenderType and then UID. A type's inner dictionary is created on
            /// its first AddRender and is kept even when emptied.
            /// </summary>
            Dictionary<RenderType, Dictionary<ulong, BaseRender>> _renderList;
            /// <summary>
            /// Dummies are held by reference because they all share UID 0.
            /// </summary>
            List<BaseRender> _dummyList;

            /// <summary>
            /// Scratch list reused by ClearRenderType to hold the renders that survive; it is empty
            /// between calls.
            /// </summary>
            List<BaseRender> _locallist;
            /// <summary>
            /// Removals queued by RemoveRender and applied in LaterUpdate.
            /// </summary>
            List<RemoveItem> _removeList;
            /// <summary>
            /// Dummies queued by RemoveDummy and dropped from _dummyList in LateUpdateDummy.
            /// </summary>
            List<BaseRender> _dummyRemove;
            /// <summary>
            /// Records type and UID at request time; _RemoveRender uses these recorded values, not
            /// the render's current ones.
            /// </summary>
            class RemoveItem
            {
                public RenderType renderType;
                public ulong UID;
                public BaseRender baseRender;

                public RemoveItem(BaseRender baserender, RenderType rendertype, ulong uid)
                {
                    baseRender = baserender;
                    renderType = rendertype;
                    UID = uid;
                }
            }

            public RenderList()
            {
                _renderList = new Dictionary<RenderType, Dictionary<ulong, BaseRender>>();
                _renderList.Clear();

                _locallist = new List<BaseRender>();
                _locallist.Clear();

                _removeList = new List<RemoveItem>();
                _removeList.Clear();

                _dummyList = new List<BaseRender>();
                _dummyList.Clear();

                _dummyRemove = new List<BaseRender>();
                _dummyRemove.Clear();

            }

            /// <summary>
            /// Casts 0 to 3 to RenderType and ticks each slot, then ticks the dummies last.
            /// </summary>
            public void Update(float deltatime)
            {
                for (int i = 0; i < 4; i++)
                {
                    Update((RenderType)i,deltatime);
                }
                UpdateDummy(deltatime);
            }

            /// <summary>
            /// Skips AllRender and any slot that was never created.
            /// </summary>
            void Update(RenderType rendertype, float deltatime)
            {
                if(rendertype != RenderType.AllRender)
                {
                    Dictionary<ulong, BaseRender> brlist = null;
                    if (_renderList.TryGetValue(rendertype, out brlist))
                    {
                        foreach (BaseRender item in brlist.Values)
                        {
                            item.Update(deltatime);
                        }
                    }
                }
            }

            /// <summary>
            /// Typed removals run first, then dummy removals. Both lists are cleared afterwards, so
            /// each request is handled once.
            /// </summary>
            public void LaterUpdate()
            {
                for (int i = 0; i < _removeList.Count; i++)
                {
                    _RemoveRender(_removeList[i]);
                }
                _removeList.Clear();
                LateUpdateDummy();
            }

            /// <summary>
            /// Files the render under its own RenderType property and UID, creating the type's
            /// dictionary on first use; a duplicate UID in the same slot throws ArgumentException.
            /// </summary>
            public void AddRender(BaseRender baserender)
            {
                RenderType rendertype = baserender.RenderType;
                Dictionary<ulong, BaseRender> renderDic = null;
                if (_renderList.TryGetValue(rendertype, out renderDic))
                {
                    renderDic.Add(baserender.UID, baserender);
                }
                else
                {
                    renderDic = new Dictionary<ulong, BaseRender>();
                    _renderList.Add(rendertype, renderDic);
                    renderDic.Add(baserender.UID, baserender);
                }
            }

            public void AddDummy(BaseRender baserender)
            {
                _dummyList.Add(baserender);
            }

            /// <summary>
            /// Only queues the dummy. It keeps ticking in UpdateDummy until LateUpdateDummy removes
            /// it, and nothing on this path disposes it.
            /// </summary>
            public bool RemoveDummy(BaseRender baserender)
            {
                if (_dummyList.Contains(baserender))
                {
                    _dummyRemove.Add(baserender);
                    return true;
                }
                return false;
            }

            public void UpdateDummy(float deltaTime)
            {
                for (int i = 0; i < _dummyList.Count; i++)
                {
                    _dummyList[i].Update(deltaTime);
                }
            }

            /// <summary>
            /// List.Remove drops the first matching reference, so a dummy queued twice is removed
            /// once and the second call finds nothing.
            /// </summary>
            public void LateUpdateDummy()
            {
                for (int i = 0; i < _dummyRemove.Count; i++)
                {
                    _dummyList.Remove(_dummyRemove[i]);
                }
                _dummyRemove.Clear();
            }

            /// <summary>
            /// UID 0 sends the removal to the dummy list; any other UID goes to the recorded type
            /// slot, whose dictionary must exist or the indexer throws KeyNotFoundException.
            /// Dispose runs even when nothing was removed, and the result is always true.
            /// </summary>
            bool _RemoveRender(RemoveItem ri)
            {
                if(ri.UID == 0)
                {
                    _dummyList.Remove(ri.baseRender);
                }
                else
                {
                    _renderList[ri.renderType].Remove(ri.UID);
                }
                ri.baseRender.Dispose();
                return true;
            }

            /// <summary>
            /// Immediate path: builds the item from the render's current type and UID and disposes
            /// right away. Null is the only false result.
            /// </summary>
            public bool RemoveRenderAtOnce(BaseRender baserender)
            {
                if (baserender == null)
                {
                    return false;
                }

                RemoveItem ri = new RemoveItem(baserender, baserender.RenderType, baserender.UID);
                return _RemoveRender(ri);
            }

            /// <summary>
            /// Deferred path: queues only when the render is found under its type and UID.
            /// DummyRender type returns false. When no slot exists for the type, it falls back to
            /// RemoveDummy, which succeeds only for a render held in the dummy list.
            /// </summary>
            public bool RemoveRender(BaseRender baserender)
            {
                if(baserender != null)
                {
                    RenderType rendertype = baserender.RenderType;

                    if (rendertype != RenderType.DummyRender)
                    {
                        Dictionary<ulong, BaseRender> brlist = null;
                        if (_renderList.TryGetValue(rendertype, out brlist))
                        {
                            BaseRender br = null;
                            if (brlist.TryGetValue(baserender.UID, out br))
                            {
                                _removeList.Add(new RemoveItem(baserender, rendertype, baserender.UID));
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            return RemoveDummy(baserender);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;

            }

            /// <summary>
            /// AllRender looks the UID up in every slot; a concrete type is searched only in its
            /// own slot.
            /// </summary>
            public bool RemoveRender(RenderType rendertype, ulong uid)
            {
                BaseRender br = null;
                if (rendertype != RenderType.AllRender)
                {
                    if (GetRender(rendertype, uid, out br))
                    {
                        return RemoveRender(br);
                    }
                    return false;
                }
                return RemoveRender(uid);
            }

            public bool RemoveRender(ulong uid)
            {
                BaseRender br = null;
                if (GetRender(uid, out br))
                {
                    return RemoveRender(br);
                }
                return false;
            }

            /// <summary>
            /// Core lookup; br is null whenever the result is false.
            /// </summary>
            public bool GetRender(RenderType rendertype, ulong uid, out BaseRender br)
            {
                Dictionary<ulong, BaseRender> brlist;
                if (_renderList.TryGetValue(rendertype, out brlist))
                {
                    return brlist.TryGetValue(uid, out br);
                }
                br = null;
                return false;
            }

            public BaseRender GetRender(RenderType rendertype, ulong uid)
            {
                BaseRender br = null;
                if (rendertype != RenderType.AllRender)
                {
                    GetRender(rendertype, uid, out br);
                    return br;
                }
                GetRender(uid, out br);
                return br;
            }

            /// <summary>
            /// Tries slots 0 to 3 and stops at the first hit. For example, a UID stored only under
            /// slot 2 misses at 0 and 1 and returns true at 2. Each missed try resets br to null,
            /// so a false result leaves it null.
            /// </summary>
            public bool GetRender(ulong uid, out BaseRender br)
            {
                var match = false;
                br = null;
                for(int i=0;i<4;i++)
                {
                    match = match || GetRender((RenderType)i, uid, out br);
                    if (match)
                    {
                        return true;
                    }
                }
                return false;
            }

            public BaseRender GetRender(ulong uid)
            {
                BaseRender br = null;
                GetRender(uid, out br);
                return br;
            }

            /// <summary>
            /// Disposes renders whose _canClear is true and keeps the rest. The slot is rebuilt
            /// after the loop because a dictionary cannot change while its Values are enumerated.
            /// Survivors are re-added under their current UID.
            /// </summary>
            public bool ClearRenderType(RenderType rendertype)
            {
                Dictionary<ulong, BaseRender> brlist = null;

                if (rendertype != RenderType.AllRender)
                {
                    if (_renderList.TryGetValue(rendertype, out brlist))
                    {
                        foreach (BaseRender item in brlist.Values)
                        {
                            if (item._canClear)
                                item.Dispose();
                            else
                                _locallist.Add(item);
                        }
                        _renderList[rendertype].Clear();
                        for (int i = 0; i < _locallist.Count; i++)
                        {
                            _renderList[rendertype].Add(_locallist[i].UID, _locallist[i]);
                        }
                        _locallist.Clear();
                        return true;
                    }
                    return false;
                }
                return ClearAll();
            }

            /// <summary>
            /// Covers slots 0 to 3 only. Dummies and queued removals are left untouched, and the
            /// result is always true.
            /// </summary>
            public bool ClearAll()
            {
                for(int i=0;i<4;i++)
                {
                    ClearRenderType((RenderType)i);
                }
                return true;
            }



            public int GetCount(RenderType renderType)
            {

                Dictionary<ulong, BaseRender> brlist = null;
                if (_renderList.TryGetValue(renderType, out brlist))
                {
                    return brlist.Count;
                }
                return 0;
            }

            /// <summary>
            /// Sum over slots 0 to 3; for example, 2 renders in slot 0 and 3 in slot 1 give 5.
            /// </summary>
            public int GetCount()
            {
                var result = 0;
                for (int i = 0; i < 4; i++)
                {
                    result += GetCount((RenderType)i);
                }
                return result;
            }
        }
    }
}
