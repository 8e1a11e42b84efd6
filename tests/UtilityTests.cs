/*
 * Tests for assorted utilities: the shadow rig, scene coordinate conversion and geometry helpers,
 * a message bitmap, board, object and name helpers, screen effects, and QR codes. Each test builds
 * its own objects in the scene and advances time through PlayerLoop frames. The screen effects
 * only progress when PostFXUtils.update is called, which EffectFrames does inside its frame loop.
 * The QR test decodes the generated texture with ZXing to check it against the input text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Base.Net;
using Base.Utils;
using Core.Utils;
using Game.Extensions;
using Game.Manager;
using Game.Public;
using Game.Utils;
using UnityEngine;
using Xunit;
using ZXing;
using Zero.Game.Utils;
using static Tests.StartedMapTest;

namespace Tests
{
    /// The other utilities, as their callers would use them.
    public class UtilityTests : SceneTest
    {
        [Fact]
        public void ShadowRigFollowsTheFirstHeroWithACameraOnTheMainRoleLayer()
        {
            // Two ShadowManagers exist, but only the first gets the camera texture. Moving the
            // hero after the first frame lets the second frame show the rig following it.
            GameObject hero = new GameObject("hero");
            hero.transform.position = new Vector3(10, 0, 5);
            ShadowManager first = hero.AddComponent<ShadowManager>();
            ShadowManager second = new GameObject("other").AddComponent<ShadowManager>();
            PlayerLoop.RunFrame();
            hero.transform.position = new Vector3(-4, 1, 2);
            PlayerLoop.RunFrame();

            // The rig is found by its path under a "Shadow" object.
            Camera camera = GameObject.Find("Shadow/ShadowCamera").GetComponent<Camera>();
            Assert.Equal(1 << LayerMask.NameToLayer("MainRole"), camera.cullingMask);
            Assert.Same(first.cameraTexture, camera.targetTexture);
            Assert.Equal(512, camera.targetTexture.width);
            Assert.Null(second.cameraTexture);
            // Against the hero at (-4, 1, 2), the camera sits at offset (-1.03, 9.75, -7) and the
            // plane at (0.8, 0, 0.83).
            AssertNear(new Vector3(-5.03f, 10.75f, -5f), camera.transform.position);
            GameObject plane = GameObject.Find("Shadow/shadowplane");
            AssertNear(new Vector3(-3.2f, 1f, 2.83f), plane.transform.position);
            Assert.False(plane.GetComponent<MeshCollider>().enabled);
        }

        [Fact]
        public void ServerAndScenePositionsConvertBothWaysAndLandOnTheGround()
        {
            // Unsigned results: a scene x of -10 comes out as 0, and converting 550 back returns
            // the scene x 1.5.
            SceneUtils.SetMapSys(1000, 800, new Vector3(100, 0, 50));
            Assert.Equal(550u, SceneUtils.ChangeScenePosXToServer(1.5f));
            Assert.Equal(550u, SceneUtils.ChangeScenePosZToServer(2f));
            Assert.Equal(0u, SceneUtils.ChangeScenePosXToServer(-10f));
            Assert.Equal(1.5f, SceneUtils.ChangeScenePosXFromServer(550), 4);

            // A unit cube at y 2.5 has its top at 3, so the ground lookup for (1.5, 2) lands on
            // it. At x 5 the cube, spanning x 1 to 2, is missed and y stays 0.
            GameObject ground = GameObject.CreatePrimitive(PrimitiveType.Cube);
            ground.layer = LayerMask.NameToLayer("Ground1");
            ground.transform.position = new Vector3(1.5f, 2.5f, 2f);
            AssertNear(new Vector3(1.5f, 3f, 2f), SceneUtils.ConvertPosToTerrianVec3FromServer(550, 550));
            AssertNear(new Vector3(5f, 0f, 2f), SceneUtils.ConvertPosToTerrianVec3(5f, 2f));
            Assert.Equal("Scene_2", SceneUtils.GetSliceGOName("Scene", 2));

            // A box ahead along 90 degrees (+x), 2 wide and 5 long, bodies 0.5 in radius.
            Assert.True(MathUtils.isInBoxCheck(new Vector3(3, 7, 0.5f), Vector3.zero, 90f, 2f, 5f, 0.5f, true));
            // z 2 lies beyond the half width 1 plus the 0.5 radius; the first case passes although
            // y is 7.
            Assert.False(MathUtils.isInBoxCheck(new Vector3(3, 0, 2f), Vector3.zero, 90f, 2f, 5f, 0.5f, true));
            // A point 0.5 behind the origin fails and passes depending only on the final flag.
            Assert.False(MathUtils.isInBoxCheck(new Vector3(-0.5f, 0, 0), Vector3.zero, 90f, 2f, 5f, 0.5f, true));
            Assert.True(MathUtils.isInBoxCheck(new Vector3(-0.5f, 0, 0), Vector3.zero, 90f, 2f, 5f, 0.5f, false));

            // Facing back turns (1, 3, 2) half way round about y to (-1, 3, -2); facing right maps
            // forward onto right.
            AssertNear(new Vector3(-1, 3, -2), TransformUtils.rotateByDir(new Vector3(1, 3, 2), Vector3.back));
            AssertNear(new Vector3(1, 0, 0), TransformUtils.rotateByDir(Vector3.forward, Vector3.right));
            // Ninety degrees about up takes +x to -z, and 180 about forward takes +x to -x.
            AssertNear(new Vector3(0, 0, -1), TransformUtils.rotateByAngle(90f, Vector3.right, Vector3.up));
            AssertNear(new Vector3(-1, 0, 0), TransformUtils.rotateByAngle(180f, Vector3.right, Vector3.forward));

            // The cube spans x 1-2, y 2-3, z 1.5-2.5; a unit box at (2, 3, 2) overlaps it, one at
            // x 9 doesn't, and an object without a mesh fails even inside a large box.
            Assert.True(BoundsHelper.MeshObjInBox(new Bounds(new Vector3(2, 3, 2), Vector3.one), ground));
            Assert.False(BoundsHelper.MeshObjInBox(new Bounds(new Vector3(9, 3, 2), Vector3.one), ground));
            Assert.False(BoundsHelper.MeshObjInBox(new Bounds(Vector3.zero, Vector3.one * 100), new GameObject("empty")));
        }

        [Fact]
        public void MessageFieldsAreMarkedInItsBitmapAndReadBackTrimmed()
        {
            // The socket raises the bitmap to four levels of 64 fields.
            NetParams.addLevel(4);
            IP8583Msg msg = NetFactory.newP8583Msg();
            // The MAC index 256 is four levels of 64 fields.
            Assert.Equal(256, msg.getMacIndex());
            msg.setCMD("1_2");
            msg.setRespCode(" 0 ");
            msg.setField(5, 42);
            msg.setField(257, "beyond");
            msg.setMac(new byte[] { 0xAB, 0x01 });
            // Fields number from 1 at the high bit of the first byte: fields 1, 2 and 5 give C8
            // (1100 1000), field 64 gives 01 in the eighth byte. The 24 zero bytes after it make
            // 32 bytes, four levels.
            msg.setBitmap(BitUtils.convert(new short[] { 1, 2, 5, 64 }));

            Assert.Equal("C800000000000001" + new string('0', 48), msg.getHexBitmap());
            Assert.True(BitUtils.isExisit(msg.getBitmap(), 0, 5));
            Assert.False(BitUtils.isExisit(msg.getBitmap(), 0, 3));
            // Field 12 falls in the second byte (fields 9 to 16) at position 4.
            byte[] more = new byte[33];
            BitUtils.generateBitmap(more, 12);
            Assert.True(BitUtils.isExisit(more, 1, 4));
            Assert.Equal("1_2", msg.getCMD());
            // The response code reads back trimmed, " 0 " becoming "0".
            Assert.Equal("0", msg.getRespCode());
            Assert.Equal(42, msg.getFieldInt(5));
            Assert.Equal("AB01", msg.getHexMac());
            // Field 257 lies beyond the four levels, so its value reads back empty; an unset field
            // fails integer parsing.
            Assert.Empty(msg.getField(257));
            Assert.Throws<System.FormatException>(() => msg.getFieldInt(3));
            msg.clear(5);
            Assert.Equal(string.Empty, msg.getFieldTrim(5));
        }

        [Fact]
        public void BoardObjectAndNameHelpersFollowTheirRules()
        {
            // The 6 by 5 board: ids fill a column of five, then the next.
            Assert.Equal(new List<int> { 2, 6 }, ZhenlongQijuUtils.GetNearPosId(1));
            // Neighbours come in the order up, down, next column, previous column; edge ids such
            // as 1 and 30 get only two.
            Assert.Equal(new List<int> { 6, 8, 12, 2 }, ZhenlongQijuUtils.GetNearPosId(7));
            Assert.Equal(new List<int> { 29, 25 }, ZhenlongQijuUtils.GetNearPosId(30));
            ZhenlongQijuUtils.QijuPos pos = ZhenlongQijuUtils.getQijuPos(10);
            Assert.Equal(10, ZhenlongQijuUtils.GetIdFromPos(pos.x, pos.y));

            GameObject root = new GameObject("root");
            GameObject child = new GameObject("child", typeof(BoxCollider));
            child.transform.SetParent(root.transform, false);
            GameObject leaf = new GameObject("leaf", typeof(BoxCollider));
            leaf.transform.SetParent(child.transform, false);
            // The layer reaches the leaf two levels down, and the collected list holds the leaf
            // before the child, leaving out the collider-less root.
            root.SetLayerRecursively(LayerMask.NameToLayer("UIModel"));
            Assert.Equal(LayerMask.NameToLayer("UIModel"), leaf.layer);
            List<GameObject> found = new List<GameObject>();
            root.CollectGameObjectsHasComponent<BoxCollider>(found);
            Assert.Equal(new[] { leaf, child }, found);

            Follow follow = root.AddComponent<Follow>();
            // Fields are set and read by name through reflection; the setter returns true when the
            // field was written.
            Assert.True(ObjRefHelper.SetFieldValue(follow, "followy", 9.75f));
            Assert.Equal(9.75f, ObjRefHelper.GetFieldValue(follow, "followy"));

            // PoolParent is cached across reads, and after the cached object is destroyed, a fresh
            // one is supplied.
            Transform parent = PoolManager.PoolParent;
            Assert.Same(parent, PoolManager.PoolParent);
            UnityEngine.Object.DestroyImmediate(parent.gameObject);
            Assert.NotNull(PoolManager.PoolParent);

            Assert.Equal("J_Y_FireMage", TypeUtils.GetJobPrefabNameByJob(2));
            Assert.Equal(string.Empty, TypeUtils.GetJobPrefabNameByJob(4));
            Assert.Equal("[ff0000]x[-]", ColorUtils.GetColorText("[ff0000]", "x"));
            // 51 of 255 is 0.2.
            Assert.Equal(new Color(1f, 0.2f, 0f), ColorUtils.GetColor(255, 51, 0));
            Assert.Equal(13, MathUtils.getFakeRandom(0, 0, 0, 0, 0, 0, 0, FAKE_RAND_TYPE.HIT));
            Assert.Equal(59, MathUtils.getFakeRandom(-2, 0, 0, 0, 0, 0, 0, FAKE_RAND_TYPE.CRIT));
            Assert.Equal(15, MathUtils.getChanceFix(50, 10, 20));
        }

        /// Runs frames with the effects' update (which the caller must drive) until the condition holds; the seconds it took.
        static float EffectFrames(Func<bool> condition)
        {
            // Measures game time from the first frame to the frame where the condition holds.
            float start = Time.time;
            Assert.True(PlayerLoop.RunUntil(() => { PostFXUtils.update(); return condition(); }, 2f));
            return Time.time - start;
        }

        [Fact]
        public void ScreenEffectsRunOnTheMainCameraForTheirTimeThenSwitchOff()
        {
            // Tagged MainCamera so getPostFX finds it; the assert shows the component lives on
            // that camera. stopPostFX starts from a known state.
            GameObject camera = new GameObject("Main Camera", typeof(Camera));
            camera.tag = "MainCamera";
            PostFXUtils fx = PostFXUtils.getPostFX();
            Assert.Same(camera.GetComponent<PostFXUtils>(), fx);
            PostFXUtils.stopPostFX();

            // A blur runs its half second; another asked for meanwhile changes nothing.
            PostFXUtils.postFXRadialBlur(0.5f, 2f, 1f, new Vector2(0.5f, 0.5f));
            // The first call waits for the blur to switch on. The 5-second blur asked for next
            // doesn't extend it, so switching off comes 0.4 to 0.55 seconds later.
            EffectFrames(() => fx.enabled);
            PostFXUtils.postFXRadialBlur(5f, 2f, 1f, Vector2.zero);
            Assert.InRange(EffectFrames(() => !fx.enabled), 0.4f, 0.55f);

            // A gray waits for its delay, lasts its time and ends by itself; then the next one runs the same way.
            for (int i = 0; i < 2; i++)
            {
                // Delay 0.2 then duration 0.3: enabling takes 0.15 to 0.25 seconds and disabling
                // another 0.25 to 0.35. The second round shows the effect can restart after it
                // ended.
                PostFXUtils.postFXGray(0.2f, 0.3f, 0f, 1f, true);
                Assert.InRange(EffectFrames(() => fx.enabled), 0.15f, 0.25f);
                Assert.InRange(EffectFrames(() => !fx.enabled), 0.25f, 0.35f);
            }
        }
    }

    /// QRCodeUtils draws a text as a QR code, and saves it; an empty text gives nothing.
    public class QRCodeTests : SceneTest
    {
        [Fact]
        public void TheCodeDecodesBackToTheTextAndIsSavedWhileAnEmptyTextSavesNothing()
        {
            // The text carries ?, & and = characters, so a match shows they survive encoding.
            const string text = "https://example.test/invite?code=42&from=ball";
            Texture2D code = QRCodeUtils.GenBarCode(text, 200, 200);
            Assert.Equal(200, code.width);
            // The pixels become packed RGB24 bytes in the layout RGBLuminanceSource expects for a
            // 200 by 200 image.
            Color32[] pixels = code.GetPixels32(0);
            byte[] rgb = new byte[pixels.Length * 3];
            for (int i = 0; i < pixels.Length; i++)
            {
                rgb[i * 3] = pixels[i].r;
                rgb[i * 3 + 1] = pixels[i].g;
                rgb[i * 3 + 2] = pixels[i].b;
            }
            Result result = new BarcodeReaderGeneric().Decode(new RGBLuminanceSource(rgb, 200, 200, RGBLuminanceSource.BitmapFormat.RGB24));
            Assert.NotNull(result);
            Assert.Equal(BarcodeFormat.QR_CODE, result.BarcodeFormat);
            Assert.Equal(text, result.Text);

            string path = Path.Combine(Path.GetTempPath(), "qr-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                Assert.True(QRCodeUtils.GenAndSaveBarCode(text, 200, 200, path));
                Assert.True(File.Exists(path));
                // Deleting the file first means the later Exists check sees only what the
                // empty-text save wrote, and it writes nothing.
                File.Delete(path);
                Assert.Null(QRCodeUtils.GenBarCode(string.Empty, 200, 200));
                Assert.False(QRCodeUtils.GenAndSaveBarCode(string.Empty, 200, 200, path));
                Assert.False(File.Exists(path));
            }
            finally
            {
                // Also runs when an assert fails, so no image is left in the temp folder.
                File.Delete(path);
            }
        }
    }
}
