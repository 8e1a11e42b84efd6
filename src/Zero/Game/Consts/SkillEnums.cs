namespace Zero.Game.Consts
{
    // Skill, effect and dungeon constants. Their wrappers name the members; the values run from 0
    // in that order.

    /// <summary>Camera modes: free, over the shoulder.</summary>
    public enum CAMERA_TYPE
    {
        自主控制,
        肩扛镜头,
    }

    /// <summary>
    /// What may cancel an action: any action, any skill, interrupt, silence, stun, absolute
    /// control.
    /// </summary>
    public enum CANCLE_ACTION_TYPE
    {
        任意行为,
        任意技能,
        被打断,
        被沉默,
        被击晕,
        绝对控制,
    }

    /// <summary>How a skill can be cancelled, up to resisting all or none.</summary>
    public enum CANCLE_TYPE
    {
        任意行为取消,
        任意技能取消,
        被打断取消,
        被沉默取消,
        被击晕取消,
        绝对抵抗,
        无法取消,
    }

    /// <summary>
    /// Special functions of an item or skill: none, cleanse, free from traps, revive by potion,
    /// take the flag, revive by skill.
    /// </summary>
    public enum CAN_RELEASE_TYPE
    {
        无功能,
        解除负面效果,
        解除囚困效果,
        药品复活,
        夺旗,
        技能复活,
    }

    /// <summary>Special damage: lose or gain hp, mana, rage; life and mana steal.</summary>
    public enum DAMAGE_SPECIAL_TYPE
    {
        减血,
        加血,
        减魔法,
        加魔法,
        减怒气,
        加怒气,
        吸血,
        吸蓝,
    }

    /// <summary>
    /// Who a skill hits: enemies, allies, self, self and allies, everyone, self and enemies.
    /// </summary>
    public enum DAMAGE_TARGET_TYPE
    {
        敌人,
        友方,
        自己,
        自己与友方,
        所有人,
        自己与敌人,
    }

    /// <summary>What a hit triggers: damage and buffs, damage only, buffs only.</summary>
    public enum DAMAGE_TRIGER_TYPE
    {
        触发伤害和BUFF,
        只触发伤害,
        只触发BUFF,
    }

    /// <summary>Damage shapes: single target, circle, rectangle, sector.</summary>
    public enum DAMAGE_TYPE
    {
        单体,
        AOE_圆形,
        AOE_矩形,
        AOE_扇形,
    }

    /// <summary>
    /// Dungeon actions: create monsters (fixed, random, random place), npc, fly, collect, jump,
    /// stop, custom.
    /// </summary>
    public enum DO_TYPE
    {
        c_mon,
        c_rand_mon,
        c_rand_mon_pos,
        c_npc,
        c_fly,
        c_collect,
        c_jump,
        d_stop,
        custom,
    }

    /// <summary>
    /// Where an effect stands: caster, target, default, caster facing target, target facing caster,
    /// following the caster, target fixed.
    /// </summary>
    public enum EFFECTZ_POS_TYPE
    {
        施法者,
        目标,
        默认,
        施法者朝目标,
        目标朝施法者,
        跟随施法者,
        目标静止,
    }

    /// <summary>
    /// Skill events: action, effect, displacement, damage, state, warning, sound, screen shake,
    /// target, camera, summon.
    /// </summary>
    public enum EVT_TYPE
    {
        动作,
        特效,
        位移,
        伤害,
        状态,
        预警,
        音效,
        震屏,
        目标,
        镜头,
        召唤,
    }

    /// <summary>
    /// How an effect moves: in place, homing, straight, boomerang, ground slam, curved, parabola,
    /// parabola by time, homing to zero, boomerang ex.
    /// </summary>
    public enum FX_MOVE_TYPE
    {
        原地,
        跟踪,
        直飞,
        回旋飞,
        砸地板,
        弹道弯曲,
        抛物线,
        抛物线时间,
        跟踪零点,
        回旋飞EX,
    }

    /// <summary>
    /// Knock-backs: away from the centre, along the facing; pulls toward the centre, along the
    /// facing.
    /// </summary>
    public enum HITBACK_TYPE
    {
        中心击退,
        当前朝向击退,
        中心牵引,
        当前朝向牵引,
    }

    /// <summary>Hit recovery: full stiffness, stiffness that may still move.</summary>
    public enum HR_TYPE
    {
        完全硬直,
        可移动硬直,
    }

    /// <summary>Targeting: no lock, auto lock.</summary>
    public enum LOCK_TYPE
    {
        无锁定,
        自动锁定,
    }

    /// <summary>Dungeon events.</summary>
    public enum MAP_EVENT
    {
        dungeon_start,
        timeout,
        time_tick,
        dead,
        born,
        attack,
        attacked,
        desory,
        wave_all_dead,
        custom,
    }

    /// <summary>Mount points, numbered as RoleRender.getMount(int) takes them.</summary>
    public enum Mount_Type
    {
        Zero,
        Head,
        Body,
        Lpoint,
        Rpoint,
        LFoot,
        RFoot,
        Weapon,
        Lshoulder,
        Rshoulder,
        Breast,
        Back,
        Waist,
    }

    /// <summary>States of a timed step.</summary>
    public enum PROGRESS_STATE
    {
        ES_IDLE,
        ES_WAITING,
        ES_EXECUTED,
        ES_FINISHED,
    }

    /// <summary>
    /// What a skill selects: target and point, target only, point only, target point and random
    /// points.
    /// </summary>
    public enum SELTARGET_TYPE
    {
        目标与坐标,
        仅目标,
        仅坐标,
        目标坐标与随机坐标,
    }

    /// <summary>Screen shakes: none, horizontal, vertical, all directions.</summary>
    public enum SHAKE_TYPE
    {
        不震动,
        横向,
        纵向,
        全方位,
    }

    /// <summary>
    /// What a skill's damage is based on: physical or magic attack, max or current hp percent, max
    /// or current mana percent.
    /// </summary>
    public enum SKILL_ATT_TYPE
    {
        物理攻击,
        魔法攻击,
        最大血量百分比,
        当前血量百分比,
        最大魔法百分比,
        当前魔法百分比,
    }

    /// <summary>Damage kinds: physical, magic, true physical, true magic.</summary>
    public enum SKILL_DAMAGE_TYPE
    {
        物理,
        魔法,
        真实物理伤害,
        真实魔法伤害,
    }

    /// <summary>Skill kinds in the editor: normal, combo.</summary>
    public enum SKILL_EDIT_TYPE
    {
        普通,
        连击,
    }

    /// <summary>
    /// Where a skill lands: fixed point, caster, target, caster facing target, target facing
    /// caster, adaptive, behind the target, target fixed.
    /// </summary>
    public enum SKILL_POS_TYPE
    {
        固定点,
        施法者,
        目标,
        施法者朝目标,
        目标朝施法者,
        自适应I,
        目标背后,
        目标静止,
    }

    /// <summary>
    /// Special states during a skill: no collision, cannot be hit, hide extra info, show the
    /// weapon, gathering done.
    /// </summary>
    public enum SKILL_SPECIAL_STATE
    {
        忽略碰撞,
        无法被命中,
        隐藏额外信息,
        显示武器,
        采集完成,
    }

    /// <summary>
    /// Skill kinds: normal attack, displacement, active, passive, life skill, equipment skill.
    /// </summary>
    public enum SKILL_TYPE
    {
        普攻,
        位移技能,
        主动技能,
        被动,
        生活技能,
        装备特技,
    }

    /// <summary>Speed kinds: normal, delayed.</summary>
    public enum SPEED_TYPE
    {
        普通,
        延迟,
    }

    /// <summary>
    /// Where a summon appears: caster, target, target fixed, offset from caster, offset from
    /// target.
    /// </summary>
    public enum SUMMON_POS_TYPE
    {
        施法者,
        目标,
        目标静止,
        施法者偏移,
        目标偏移,
    }

    /// <summary>Centre of target selection: caster, target.</summary>
    public enum TARGETSEL_POS_TYPE
    {
        施法者,
        目标,
    }

    /// <summary>Where a warning shows: caster, target, caster facing target.</summary>
    public enum WARNING_POS_TYPE
    {
        施法者,
        目标,
        施法者朝目标,
    }

    /// <summary>Warning shapes: circle, rectangle (sectors included).</summary>
    public enum WARNING_TYPE
    {
        圆形,
        矩形包括扇形,
    }
}
