/*
 * Holds the player's manual-control state as one shared instance; the private constructor stops
 * other code from creating more, and the touch and joystick properties can be set only from inside
 * the class.
 */
using UnityEngine;
using Zero.Game.Define;
using Zero.ZeroEngine.Base;
using Zero.Game.Der;
using Zero.ZeroEngine.SeverLoader;
using Zero.Game.Protocol;
using Zero.ZeroEngine.SeverLoader.game;
using Zero.ZeroEngine;

namespace Zero.Game{
    /// <summary>
    /// 玩家手动控制
    /// </summary>
    public class ManualCtrl
    {
        /// <summary>
        /// Created when the type is first used.
        /// </summary>
        public static readonly ManualCtrl Instance = new ManualCtrl();

        public EasyTouch easyTouch { get; private set; }
        public EasyJoystick JoyStick { get; private set; }
        public GameObject JoyStickGo { get; private set; }

        ManualCtrl() { } 

        public  void Init()
        {

        }    
        public void CastRay(Vector2 touchPoint, int layer)
        {
           
        }

        public void RayGround(Vector2 touchPoint, int layer)
        {
            
        }

        public void Dispose()
        {
  
        }
    }
}
