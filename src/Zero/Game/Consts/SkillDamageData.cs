using System.Collections.Generic;

namespace Zero.Game.Consts
{
    /// <summary>
    /// Damage of one skill hit, with the buffs it passes on. A value type, pushed by value.
    /// </summary>
    public struct SkillDamageData
    {
        public int damage;
        public bool isMiss;
        public bool isCrit;
        public List<int> buff_pass;
    }
}
