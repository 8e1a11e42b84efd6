/*
 * Tests role renders against bundles written as text files into a fresh streaming-assets folder
 * for each test; the constructor points the application at that folder, and Dispose restores the
 * old path and deletes the folder. Frames advance through a Ticker object that updates the
 * resource manager and then either the render shelter directly or the Lua manager, whose Update
 * function, defined by Lua(), passes the frame time on to the shelter. LoadedRole and Lua() give
 * the two starting points: a role loaded from C#, or a Lua state that can reach the render types.
 * Logged errors and exceptions are collected so tests can assert that none occurred.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using UnityEngine;
using Xunit;
using static Tests.StartedMapTest;
using Zero.Game;
using Zero.Game.Role;
using Zero.Game.Skill;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine.Game;

namespace Tests
{
    /// Roles. Renders that load their model and animator from bundles, animation states,
    /// the path-following logic and its locks, and the skill data writer and reader.
    public class RoleTests : SceneTest, IDisposable
    {
        // 7 x 5 cells of 1 unit centred on the origin; the cell at the origin is blocked.
        const string Map = "grid 7 5 1 0 0 0\n.......\n.......\n...#...\n.......\n.......\n";

        /// <summary>
        /// A prefab written as an indented hierarchy. The Body's 0.8 x 1.8 x 0.8 scale is what the
        /// renders measure as radius 0.4 and height 1.8, and Rhand sits 2.5 units along x from the
        /// root.
        /// </summary>
        const string Hero = "Hero\n  + Animator\n  Body\n    + MeshRenderer\n    + Transform\n      localPosition: 0 0.9 0\n      localScale: 0.8 1.8 0.8\n  Rhand\n    + Transform\n      localPosition: 2.5 0 0\n";

        readonly string root;
        /// <summary>
        /// Kept so Dispose can point the application back at it.
        /// </summary>
        readonly string streaming = Application.streamingAssetsPath;
        /// <summary>
        /// Messages of logged errors and exceptions, filled by OnLog.
        /// </summary>
        readonly List<string> errors = new List<string>();

        /// Does each frame what UMain and the Lua main loop do for the renders.
        class Ticker : MonoBehaviour
        {
            public bool viaLua;

            /// <summary>
            /// Only one of the two render paths runs in a frame, so renders are not updated twice.
            /// </summary>
            void Update()
            {
                ResManager.Instance.Update();
                if (viaLua)
                    LuaScriptMgr.Instance.Update();
                else
                    RenderShelter.Update(Time.deltaTime);
            }
        }

        public RoleTests()
        {
            // The shelter's root object went with the last test's scene: a new shelter.
            typeof(RenderShelter).GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Tests that set no map of their own start without a path graph.
            AStarPathManager.Instance.SetGraphNone();
            Application.logMessageReceived += OnLog;
            root = Path.Combine(Path.GetTempPath(), "RoleTests" + Guid.NewGuid().ToString("N"));
            // Bundles are read from below this folder, so each test sees only the assets the
            // constructor and the test itself write.
            Application.streamingAssetsPath = root;
            Asset("Role/Hero", "Hero.prefab", Hero);
            // Controllers are found as AnimPath plus the number of the controller set: City gets
            // HeroAnim1 and Battle gets HeroAnim3 in these tests. They are written empty, since
            // only their names are checked.
            Asset("Role/HeroAnim1", "HeroAnim1.controller", "");
            Asset("Role/HeroAnim3", "HeroAnim3.controller", "");
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            Application.streamingAssetsPath = streaming;
            // The delete is recursive, so it also removes skill files a test writes.
            Directory.Delete(root, true);
        }

        void OnLog(string message, string stack, LogType type)
        {
            if (type == LogType.Error || type == LogType.Exception) errors.Add(message);
        }

        /// <summary>
        /// Creates the folder "&lt;bundle&gt;.assetbundle" under root and writes the file into it.
        /// For example, Asset("Role/Hero", "Hero.prefab", ...) gives
        /// root/Role/Hero.assetbundle/Hero.prefab; calling it mid-test makes a bundle appear later.
        /// </summary>
        void Asset(string bundle, string file, string text)
        {
            string dir = Path.Combine(root, bundle + ".assetbundle");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, file), text);
        }

        /// <summary>
        /// Each call adds one more Ticker, so a test calls it once.
        /// </summary>
        static Ticker Tick(bool viaLua)
        {
            Ticker t = new GameObject("main").AddComponent<Ticker>();
            t.viaLua = viaLua;
            return t;
        }

        /// <summary>
        /// AcType is set before StartLoad so that set's controller is the one loaded; the test
        /// fails if loading takes more than 2 seconds.
        /// </summary>
        static RoleRender LoadedRole(ulong uid, ACType ac)
        {
            RoleRender rr = (RoleRender)RenderShelter.Instance.AddRender(RenderType.RoleRender, uid, null);
            rr.AcType = ac;
            rr.StartLoad(new RenderData { ModelPath = "Role/Hero", AnimPath = "Role/HeroAnim" });
            Tick(false);
            Assert.True(PlayerLoop.RunUntil(() => rr._isLoad, 2f));
            return rr;
        }

        /// <summary>
        /// Starts the Lua state and registers the wrapped render types so scripts can reach
        /// Zero.Game and Zero.Game.Role. It also defines a global Update that passes the frame time
        /// to RenderShelter.Update.
        /// </summary>
        static LuaScriptMgr Lua()
        {
            LuaScriptMgr mgr = LuaScriptMgr.Instance;
            mgr.Start();
            IntPtr L = mgr.lua.L;
            Zero_Game_BaseRenderWrap.Register(L);
            Zero_Game_RenderShelterWrap.Register(L);
            Zero_Game_RenderDataWrap.Register(L);
            Zero_Game_RenderTypeWrap.Register(L);
            Zero_Game_Role_RoleRenderWrap.Register(L);
            Zero_Game_Role_TriggerRenderWrap.Register(L);
            Zero_Game_Role_RoleAnimStateWrap.Register(L);
            Zero_Game_Role_LogicCtrlWrap.Register(L);
            mgr.DoString("function Update(dt) Zero.Game.RenderShelter.Update(dt) end");
            return mgr;
        }

        [Fact]
        public void LuaRoleLoadsItsModelAndAnimatorThenPlaysAState()
        {
            LuaScriptMgr mgr = Lua();
            // The model callback receives the render's uid once the model is in, and the table
            // lets C# count the calls.
            mgr.DoString(@"
                loaded = {}
                local rd = Zero.Game.RenderData.New()
                rd.ModelPath = 'Role/Hero'
                rd.AnimPath = 'Role/HeroAnim'
                rd.ModelCallBack = function(uid) loaded[#loaded + 1] = uid end
                role = Zero.Game.RenderShelter.Instance:AddRender(Zero.Game.RenderType.RoleRender, 7, rd)");
            RoleRender rr = (RoleRender)RenderShelter.Instance.GetRender(7);
            Tick(true);

            Assert.True(PlayerLoop.RunUntil(() => rr._isLoad, 2f));
            // Lua numbers come back as doubles: one call, with uid 7.
            Assert.Equal(new object[] { 1.0, 7.0 }, mgr.DoString("return #loaded, loaded[1]"));
            GameObject model = rr.gameObject.GetComponentInChildren<Animator>(false).gameObject;
            Assert.Equal("Hero(Clone)", model.name);
            // Loaded with no AcType set, the role gets the HeroAnim1 controller.
            Assert.Equal("HeroAnim1", model.GetComponent<Animator>().runtimeAnimatorController.name);
            // Measured from the body: half its width, its height.
            Assert.Equal(0.4f, rr.Radius, 4);
            Assert.Equal(1.8f, rr.Height, 4);
            // The head-top mount is the render's "height" marker, the body's height above the role
            // (here in the air).
            rr.Ctrl.Ground = false;
            // Ground is turned off so the height of 2 is kept; 2 plus the body height of 1.8 gives
            // the 3.8 checked below.
            rr.Pos = new Vector3(0f, 2f, 0f);
            // One frame lets the render move its model before the mount is read.
            PlayerLoop.RunFrame();
            Transform top = (Transform)mgr.DoString("return role:getMount(30)")[0];
            Assert.Equal("height", top.name);
            Assert.Equal(3.8f, top.position.y, 4);

            mgr.DoString("role:playAnimDirect(Zero.Game.Role.RoleAnimState.citystand, 0, -1)");
            PlayerLoop.RunFrame();
            Assert.Equal(RoleAnimState.citystand, rr.getCurrentState());
            Assert.Equal(0, model.GetComponent<Animator>().GetInteger("trigger"));
            Assert.Empty(errors);
        }

        [Fact]
        public void LuaRoleWalksItsPathIntoATriggerAndBothCallBack()
        {
            LuaScriptMgr mgr = Lua();
            // TriggerRednerTrigger is the global Lua function that receives the zone and the role
            // when the role enters. The zone at (2,0,3) with radius 0.5 covers the path's last
            // point.
            mgr.DoString(@"
                RoleShelter = { hits = {} }
                function RoleShelter.TriggerRednerTrigger(zone, role) RoleShelter.hits[#RoleShelter.hits + 1] = { zone, role } end
                local shelter = Zero.Game.RenderShelter.Instance
                local zone = shelter:AddRender(Zero.Game.RenderType.TriggerRender, 9, nil)
                zone.Pos = { x = 2, y = 0, z = 3 }
                zone.Radius = 0.5
                role = shelter:AddRender(Zero.Game.RenderType.RoleRender, 7, nil)
                role.ObName = 'Role_7'
                role.Ctrl:SetPathDirect({ { x = 2, y = 0, z = 0 }, { x = 2, y = 0, z = 3 } }, 0, function(p) arrived = true end)");
            RoleRender rr = (RoleRender)RenderShelter.Instance.GetRender(7);
            // SetPathDirect starts the walk at once, before any frame runs.
            Assert.True(rr.Ctrl.walking);
            Tick(true);

            // arrived is a Lua global set by the path's end callback; true.Equals also handles the
            // nil returned until then.
            Assert.True(PlayerLoop.RunUntil(() => true.Equals(mgr.DoString("return arrived")[0]), 3f));
            AssertNear(new Vector3(2f, 0f, 3f), rr.Pos);
            Assert.False(rr.Ctrl.walking);
            // Exactly one hit, zone 9 with role 7, even though the role stays inside the zone at
            // the end.
            Assert.Equal(new object[] { 1.0, 9.0, 7.0 }, mgr.DoString("local h = RoleShelter.hits return #h, h[1][1], h[1][2]"));
            Assert.Empty(errors);
        }

        [Fact]
        public void AnimStatesKeepToTheControllerSetAndFireOnce()
        {
            RoleRender rr = LoadedRole(7, ACType.City);
            Animator anim = rr.gameObject.GetComponentInChildren<Animator>(false);
            // An attack is not in the town set.
            rr.playAnimDirect(RoleAnimState.attack_1);
            PlayerLoop.RunFrame();
            // Asking for a state outside the controller set leaves the role in none.
            Assert.Equal(RoleAnimState.none, rr.getCurrentState());

            // The battle set comes with its own controller ("HeroAnim" + 3).
            rr.AcType = ACType.Battle;
            // Changing AcType loads the other controller; waiting on its name shows the new one is
            // in place.
            Assert.True(PlayerLoop.RunUntil(() => anim.runtimeAnimatorController.name == "HeroAnim3", 2f));
            rr.playAnimDirect(RoleAnimState.attack_1);
            // The trigger parameter is set at once, before a frame runs; for attack_1 it is 11.
            Assert.Equal(11, anim.GetInteger("trigger"));
            PlayerLoop.RunFrame();
            Assert.Equal(RoleAnimState.attack_1, rr.getCurrentState());
            // Reached: the trigger is cleared so the attack plays once; an idle one stays.
            Assert.Equal(-1, anim.GetInteger("trigger"));
            // CanPlayHit is off while the attack plays and on again in stand.
            Assert.False(rr.CanPlayHit);
            rr.playAnimDirect(RoleAnimState.stand);
            PlayerLoop.RunFrame();
            Assert.Equal((int)RoleAnimState.stand, anim.GetInteger("trigger"));
            Assert.True(rr.CanPlayHit);
        }

        [Fact]
        public void RendersFaceBackHalfTurnedAtTheirOwnSize()
        {
            // A plain model render from the same bundle, with no animator path.
            ModelRender mr = (ModelRender)RenderShelter.Instance.AddRender(RenderType.ModelRender, 8, new RenderData { ModelPath = "Role/Hero" });
            RoleRender rr = LoadedRole(7, ACType.City);
            Assert.True(PlayerLoop.RunUntil(() => mr._isLoad, 2f));
            // The root's half turn about y (set as (0, 180, 0, 0)) puts the right hand on the left, unscaled.
            AssertNear(new Vector3(-2.5f, 0f, 0f), rr.getMount(4).position);
            // Measured like a role: a body width of 0.8 gives radius 0.4.
            Assert.Equal(0.4f, mr.Radius, 4);
            Assert.Equal(1.8f, mr.Height, 4);
        }

        [Fact]
        public void AFailedModelLoadIsReportedAndReloadRetriesOnlyAsOftenAsAsked()
        {
            // No bundle Role/Later exists yet, so the model load fails.
            RoleRender rr = (RoleRender)RenderShelter.Instance.AddRender(RenderType.RoleRender, 7,
                new RenderData { ModelPath = "Role/Later", AnimPath = "Role/HeroAnim" });
            Tick(false);
            Wait(0.3f);
            Assert.False(rr._isLoad);
            // The failed render stays registered under its uid.
            Assert.Same(rr, RenderShelter.Instance.GetRender(7));
            Assert.Contains(errors, e => e.Contains("RR7:Model"));

            // One retry by default; it fails too.
            rr.ReLoad();
            Wait(0.3f);
            // From here on, the bundle exists with the same hierarchy as Hero.
            Asset("Role/Later", "Later.prefab", Hero);
            // The retry is spent: nothing loads now that the model is there.
            rr.ReLoad();
            Wait(0.3f);
            Assert.False(rr._isLoad);
            // Granting one more retry loads the model within a second.
            rr.ReLoad(1);
            Assert.True(PlayerLoop.RunUntil(() => rr._isLoad, 1f));
        }

        [Fact]
        public void SeekPathGoesAroundTheWallAndReportsTheWay()
        {
            // The text map is a 7 x 5 grid with the origin cell blocked, so the straight line from
            // (-2,0,0) to (2,0,0) crosses the wall.
            AStarPathManager.Instance.Init();
            AStarPathManager.Instance.SetGraphData(Encoding.UTF8.GetBytes(Map));
            RoleRender rr = (RoleRender)RenderShelter.Instance.AddRender(RenderType.RoleRender, 7, null);
            rr.Pos = new Vector3(-2f, 0f, 0f);
            Vector3[] way = null;
            object ended = null;
            // The last callback receives the planned way points at once, since they are checked
            // before any frame runs. The first callback gets "home" back when the walk ends.
            rr.Ctrl.GoToPosition(new Vector3(2f, 0f, 0f), p => ended = p, "home", 0f, p => way = p);
            // More points than start and end means the way bends around the blocked cell.
            Assert.True(way.Length > 2);
            Tick(false);

            Assert.True(PlayerLoop.RunUntil(() => ended != null, 4f));
            Assert.Equal("home", ended);
            // A way point counts as reached within 0.1.
            AssertNear(new Vector3(2f, 0f, 0f), rr.Pos, 0.1f);
            for (int i = 1; i < way.Length; i++)
            {
                Assert.False(AStarPathManager.Instance.HasLineBlock(way[i - 1], way[i]));
            }
        }

        [Fact]
        public void RadiusToPositionStopsWithinTheRadiusAndALockHoldsTheWalk()
        {
            RoleRender rr = (RoleRender)RenderShelter.Instance.AddRender(RenderType.RoleRender, 7, null);
            LogicCtrl ctrl = rr.Ctrl;
            bool ended = false;
            // The lock holds movement for about half a second (the role is still at the origin
            // after 0.4 s), while actions stay allowed.
            ctrl.SetCtrlLock("stun", 0f, 0.5f);
            Assert.False(ctrl.isMovable);
            Assert.True(ctrl.isActable);
            // The walk is ordered while the role is locked, and it starts once the lock ends.
            ctrl.RadiusToPosition(new Vector3(0f, 0f, 5f), 1.5f, p => ended = true, null, null);
            Tick(false);

            Wait(0.4f);
            AssertNear(Vector3.zero, rr.Pos);
            Assert.True(PlayerLoop.RunUntil(() => ended, 3f), "pos z " + rr.Pos.z + " walking " + ctrl.walking + string.Join("|", errors));
            Assert.True(ctrl.isMovable);
            Assert.False(ctrl.walking);
            // Target z of 5 minus radius 1.5 gives 3.5; the range allows for the size of the last
            // frame's step.
            Assert.InRange(rr.Pos.z, 3.45f, 3.65f);
        }

        [Fact]
        public void HitBackStopsBeforeTheWallAndRunsItsEnd()
        {
            AStarPathManager.Instance.Init();
            AStarPathManager.Instance.SetGraphData(Encoding.UTF8.GetBytes(Map));
            RoleRender rr = (RoleRender)RenderShelter.Instance.AddRender(RenderType.RoleRender, 7, null);
            rr.Pos = new Vector3(-3f, 0f, 0f);
            bool ended = false;
            // The end callback is set before HitBack so it runs when the knockback lands.
            rr.Ctrl.SetMoveDamageExecEnd(() => ended = true);
            // Knocked from the west toward the blocked cell at the origin: it lands one cell short.
            Vector3 landing = rr.Ctrl.HitBack(new Vector3(-4f, 0f, 0f), 5f, 0.3f, 1f);
            // The push is away from (-4,0,0), toward +x, and 5 units from -3 would reach 2. Cells
            // are centred on whole numbers, so the blocked cell spans -0.5 to 0.5 and the last
            // free centre is -1.
            AssertNear(new Vector3(-1f, 0f, 0f), landing);
            Tick(false);

            Wait(0.15f);
            // Halfway through the 0.3 s flight, the role is above 0.5.
            Assert.True(rr.Pos.y > 0.5f, "pos y " + rr.Pos.y);
            Assert.True(PlayerLoop.RunUntil(() => ended, 1f));
            AssertNear(landing, rr.Pos);
        }

        [Fact]
        public void SkillUtilWritesAndReadsBackEveryKind()
        {
            string file = Path.Combine(root, "skill.bytes");
            // Each kind is written in turn, and the reader must take them back in the same order.
            SkillUtil.WriteUtil w = SkillUtil.NewWriterByFile(file);
            w.WriteInt(-7);
            w.WriteSingle(1.5f);
            w.WriteDouble(2.25);
            w.WriteBool(true);
            // A non-ASCII string checks that multi-byte text comes back whole.
            w.WriteString("火球");
            w.WriteByte(200);
            // 1L << 40 needs more than 32 bits, so a shortened long would show up.
            w.WriteLong(1L << 40);
            w.WriteChar('z');
            w.WriteVector3(new Vector3(1f, 2f, 3f));
            w.WriteColor(new Color(0.1f, 0.2f, 0.3f, 0.4f));
            SkillUtil.CloseReader();

            SkillUtil.ReadUtil r = SkillUtil.NewReaderByFile(file);
            Assert.Equal(-7, r.ReadInt());
            Assert.Equal(1.5f, r.ReadSingle());
            Assert.Equal(2.25, r.ReadDouble());
            Assert.True(r.ReadBool());
            Assert.Equal("火球", r.ReadString());
            Assert.Equal(200, r.ReadByte());
            Assert.Equal(1L << 40, r.ReadLong());
            Assert.Equal('z', r.ReadChar());
            Assert.Equal(new Vector3(1f, 2f, 3f), r.ReadVector3());
            Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 0.4f), r.ReadColor());
            // The stream ends right after the last value, so nothing extra was written between
            // values.
            Assert.Equal(r.BaseStream.Length, r.BaseStream.Position);
            SkillUtil.CloseReader();
            // A missing file gives null rather than a reader.
            Assert.Null(SkillUtil.NewReaderByFile(Path.Combine(root, "none.bytes")));

            // The game loads skill data from a bundle; its reader then starts at the same values.
            Directory.CreateDirectory(Path.Combine(root, "Skill/Fire.assetbundle"));
            // The bundle is a folder holding Fire.bytes, laid out like the role bundles.
            File.Copy(file, Path.Combine(root, "Skill/Fire.assetbundle/Fire.bytes"));
            bool done = false;
            SkillUtil.LoadSkill("Skill/Fire", () => done = true);
            Tick(false);
            Assert.True(PlayerLoop.RunUntil(() => done, 2f));
            // LoadSkill leaves its reader in SkillUtil._reader, positioned at the start of the
            // data.
            Assert.Equal(-7, SkillUtil._reader.ReadInt());
            Assert.Equal(1.5f, SkillUtil._reader.ReadSingle());
            SkillUtil.CloseReader();
        }
    }
}
