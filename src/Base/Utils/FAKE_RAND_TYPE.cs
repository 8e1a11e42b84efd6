namespace Base.Utils
{
    /// <summary>
    /// 伪随机的用途: 同一次命中的各项判定取不同的随机数 (MathUtils.getFakeRandom 把它计入种子)
    /// </summary>
    public enum FAKE_RAND_TYPE
    {
        HIT = 0,        // 命中
        CRIT            // 暴击
    }
}
