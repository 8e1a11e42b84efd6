namespace Zero.Game.Role
{
    /// <summary>
    /// Animation states of a role. The number is what AnimCtrl writes into the Animator's "trigger":
    /// -1 is no request; 0 and 1 are the idle loops, which the trigger keeps; 10 to 29 and above 40
    /// are attacks and skills (they block hit and coma); 30 to 40 are the other actions.
    /// UTextureCamera shows 11 and 21 (attack_1 and skill_1, as in the Show set).
    /// </summary>
    public enum RoleAnimState
    {
        none = -1,
        citystand = 0,
        stand = 1,
        login_show = 2,
        welcome_move = 3,
        login_idle = 4,
        welcome_move_front = 5,
        attack_1 = 11,
        attack_2 = 12,
        attack_3 = 13,
        attack_4 = 14,
        skill_1 = 21,
        skill_2 = 22,
        skill_2_2 = 42,
        skill_2_3 = 43,
        skill_3 = 23,
        skill_3_2 = 44,
        skill_3_3 = 45,
        skill_4 = 24,
        skill_5 = 25,
        skill_6 = 26,
        skill_7 = 27,
        skill_8 = 28,
        skill_9 = 29,
        skill_10 = 41,
        roll = 31,
        hit = 32,
        hitground = 33,
        coma = 34,
        die = 35,
        inuse = 36,
        victory = 37,
        skill_99 = 99,
    }

    /// <summary>
    /// Animator controller sets. AnimCtrl appends the number to the controller path for role and
    /// model renders (e.g. "Anim/Role" + 3 for Battle).
    /// </summary>
    public enum ACType
    {
        None = 0,
        City = 1,
        Show = 2,
        Battle = 3,
        Login = 4,
    }

    /// <summary>
    /// Move blends of RoleRender.setMoveValue: stand 0, walk 0.5, run 1.
    /// </summary>
    public enum MOVE_TYPE
    {
        STAND = 0,
        WALK = 1,
        RUN = 2,
    }
}
