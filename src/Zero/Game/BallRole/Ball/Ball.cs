/*
 * Records the time Birth is called and reports whether fuseCD seconds of scaled game time have
 * passed since then.
 */
using UnityEngine;

namespace Zero.Game.BallRole.Ball
{
    public class Ball : MonoBehaviour
    {
        public int accountID = 0;
        public int roleID = 0;
        public float fuseCD;//引爆cd

        private float _birthTime = 0f;
        void Awake()
        {
            
        }

        public void SetAccountAndRoleID(int accountID, int roleID)
        {
            this.accountID = accountID;
            this.roleID = roleID;
        }

        public void Birth()
        {
            this._birthTime = Time.time;
        }

        /// <summary>
        /// E.g. Birth at Time.time 10 with fuseCD 3 returns true from 13 on; without Birth, time is
        /// measured from 0.
        /// </summary>
        public bool IsEnableFuse()
        {
            if (Time.time - this._birthTime >= this.fuseCD)
            {
                return true;
            }

            return false;
        }
    }
}
