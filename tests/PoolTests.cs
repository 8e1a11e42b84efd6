/*
 * Preloads the shipped assets through PreloadReses, with a ResPump object advancing the resource
 * queue each frame. It then initialises PlayerObjectPool and takes two balls from AddPlayer. The
 * checks confirm that each copy's Player fields point at that copy's own children and components,
 * not the template's. The streaming path is swapped to the shipped assets for the test and
 * restored in finally, so later tests keep their own path.
 */
using System;
using System.IO;
using MELRAVO.Game;
using MELRAVO.Game.Base;
using MELRAVO.Game.Role;
using MELRAVO.Game.Role.Player;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// A pooled ball is a copy of the template built from the Player prefab, wired to its own parts.
    public class PoolTests : SceneTest
    {
        [Fact]
        public void PooledBallPointsIntoItsOwnCopy()
        {
            string saved = Application.streamingAssetsPath;
            Application.streamingAssetsPath = ShippedAssets;
            try
            {
                // Preloads only progress while ResManager.Update runs each frame, and this pump is
                // what calls it.
                new GameObject("pump").AddComponent<ResCacheTests.ResPump>();
                bool loaded = false;
                PreloadReses.Instance.Preload(() => loaded = true);
                Assert.True(PlayerLoop.RunUntil(() => loaded, 5f));
                new GameObject("preInitObjectRoot");
                PlayerObjectPool pool = PlayerObjectPool.Instance;
                pool.Init();
                GameObject made = null;
                // OnLoaded fires before AddPlayer returns, so made holds the new ball right after
                // each call.
                pool.OnLoaded = go => made = go;

                pool.AddPlayer(true);
                GameObject first = made;
                pool.AddPlayer(true);
                GameObject second = made;

                Assert.NotSame(first, second);
                foreach (GameObject ball in new[] { first, second })
                {
                    // Balls leave the pool inactive, with their motion component switched off and
                    // their collider set as a trigger.
                    Assert.False(ball.activeSelf);
                    Player player = ball.GetComponent<Player>();
                    Transform collision = ball.transform.Find("Collision");
                    Assert.Same(collision, player.collisionLayer);
                    Assert.Same(ball.transform.Find("Dir/Model"), player.modelLayer);
                    Assert.Same(collision.GetComponent<CapsuleCollider>(), player.capCol);
                    Assert.True(player.capCol.isTrigger);
                    Assert.Same(ball.GetComponent<PlayerMotion>(), player.motionCom);
                    Assert.False(player.motionCom.enabled);
                    Assert.Same(ball.transform.Find("Arrow"), player.followMove.arrowTarget);
                    // The scale layers are the arrow and the two Scale children, in exactly this
                    // order.
                    Assert.Equal(new[] { ball.transform.Find("Arrow"), ball.transform.Find("Dir/Scale"), ball.transform.Find("Other/Scale") }, player.updateScaleLayers);
                    CollisionRange range = collision.GetComponent<CollisionRange>();
                    Assert.Same(ball.transform, range.rangeObj);
                    PlayerCollisionDetection detection = collision.GetComponent<PlayerCollisionDetection>();
                    Assert.Same(player, detection.player);
                    Assert.Same(range, detection.myCR);
                    Assert.NotNull(player.modelLayer.GetComponent<TweenScale>().animCurve);
                }

                // Awake runs on the copy once it is switched on, and finds the copy's own circle.
                second.SetActive(true);
                Assert.Same(second.GetComponent<Player>(), second.transform.Find("Collision").GetComponent<CollisionRange>().iradius);
            }
            finally
            {
                Application.streamingAssetsPath = saved;
            }
        }
    }
}
