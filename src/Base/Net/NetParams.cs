namespace Base.Net
{
	/// <summary>
	/// 网络参数: 位图的级数 (每级 8 字节, 64 个域), bitmapLen 为位图的字节数
	/// </summary>
	public class NetParams
	{
		private static int level_ = 1;

		public static int bitmapLen
		{
			get { return level_ * 8; }
		}

		// 把位图级数提高到 level (已经够了就不变)
		public static void addLevel (int level)
		{
			if (level > level_)
			{
				level_ = level;
			}
		}
	}
}
