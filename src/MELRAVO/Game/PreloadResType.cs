namespace MELRAVO.Game
{
    /// <summary>
    /// 预加载资源的类型 (PreloadReses 按类型存取); RandomMaterial1..5 要连续,
    /// FoodMgr 从 FoodMaterial1 (即 RandomMaterial1) 起按序号取
    /// </summary>
    public enum PreloadResType
    {
        Player = 0,
        Food,
        Bubble,
        PlayerAC,
        JoyStick,
        RandomMaterial1,
        RandomMaterial2,
        RandomMaterial3,
        RandomMaterial4,
        RandomMaterial5,
        Grass,
        FoodMaterial1 = RandomMaterial1
    }
}
