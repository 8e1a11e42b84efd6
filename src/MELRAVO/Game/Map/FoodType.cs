namespace MELRAVO.Game.Map
{
    /// <summary>
    /// 食物类型
    /// </summary>
    public enum FoodType
    {
        Small = 0
    }
}
