/*
 * A MonoBehaviour that stores the last instance to run Awake in the static Instance field and
 * declares enums for effect and unit types.
 */
using UnityEngine;

namespace Base.Public
{
    public class HudView : MonoBehaviour
    {
        public static HudView Instance;

        private void Awake()
        {
            Init();
        }

        protected void Init()
        {
            // A later instance that wakes overwrites the earlier one here.
            Instance = this;
        }

        public enum EffectType
        {
            自动寻路 = 1,
            自动巡逻 = 2
        }

        public enum Type
        {
            Player,
            Monster,
            Boss,
            Npc,
            Pet,
            Partner,
            Teamer
        }

        
    }
}
