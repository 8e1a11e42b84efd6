using System.Collections.Generic;
using System.Text;
using Zero.ZeroEngine.ConstEngine;

namespace Zero.ZeroEngine.Base.Utils
{
    /// <summary>
    /// 字符串工具
    /// </summary>
    public class StringUtil
    {
        /// <summary>
        /// 把转义符换成富文本: #Y #G #R #B #P 开始一段颜色, #n 结束颜色, #r 换行 (见 ColorConst.FaceKeyValue)
        /// </summary>
        public static string GetFormatString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            StringBuilder sb = new StringBuilder(str);
            foreach (KeyValuePair<string, string> pair in ColorConst.FaceKeyValue)
            {
                string value = pair.Value;
                if (value.StartsWith("'"))
                {
                    value = ColorConst.COLOR_START_PRE + value + ColorConst.COLOR_START_END;
                }
                sb.Replace(pair.Key, value);
            }
            return sb.ToString();
        }
    }
}
