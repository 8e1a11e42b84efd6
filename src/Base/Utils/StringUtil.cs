/*
 * Parses and formats strings, mostly configuration values and name text. The parsing helpers build
 * on each other: GetValueListFromString splits, GetStringToInt maps the pieces through ToInt, To2D
 * splits rows and calls GetStringToInt, and Get3DArrayStringToInt splits again and calls To2D. As
 * a result, every level turns empty input into an empty array and bad numbers into 0. The
 * character checks share AllChars and CharAt with the private classifiers, and number parsing and
 * formatting use the invariant culture so the device locale does not change results.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Base.Public;
using UnityEngine;

namespace Base.Utils
{
    /// <summary>
    /// 字符串工具 (主要给 Lua 用): 判断, 数字格式化, 配置串解析, 名字字符检查, 颜色转义.
    /// 配置串的分隔符: 一维 ',', 二维 ';' (Get2DArrayStringToInt2 用 '|'), 三维 '|'; 范围 "最小-最大"
    /// </summary>
    public class StringUtil
    {
        public static bool isEmpty(string str)
        {
            return string.IsNullOrEmpty(str);
        }

        public static bool isEquals(string a, string b)
        {
            return string.Equals(a, b, StringComparison.Ordinal);
        }

        // 千分位: 1234567 -> "1,234,567"
        public static string formatCurrency(int num)
        {
            // The invariant culture keeps ',' as the group separator whatever the device locale
            // is, and negatives keep their sign, so -1234 gives "-1,234".
            return num.ToString("#,0", CultureInfo.InvariantCulture);
        }

        // 整数串加千分位, 不是整数的原样返回
        public static string formatNumStr(string str)
        {
            long num;
            // Parsed as long so values past int range still format. Input such as "1.5", or null,
            // fails TryParse and is returned as given.
            if (!long.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out num))
            {
                return str;
            }
            return num.ToString("#,0", CultureInfo.InvariantCulture);
        }

        // 是整数且在 [min, max] 内
        public static bool IsNumber(string str, int min, int max)
        {
            int num;
            // Bounds are inclusive, so IsNumber("10", 1, 10) is true. Text that is not an int,
            // including null, gives false.
            return int.TryParse(str, NumberStyles.Integer, CultureInfo.InvariantCulture, out num) && num >= min && num <= max;
        }

        // 去掉扩展名: "a/b.txt" -> "a/b"
        public static string GetNoSuffixString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            int dot = str.LastIndexOf('.');
            // A dot counts only when it comes after the last '/', so "a.b/c" is returned
            // unchanged. With no '/' the index is -1 and any dot counts, so ".txt" becomes empty.
            return dot > str.LastIndexOf('/') ? str.Substring(0, dot) : str;
        }

        // 非空且全是数字
        public static bool isNum(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                // Only ASCII digits pass, so "-1" and "1.5" are false. Length is not bounded, so a
                // digit run too long for int still passes.
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        public static string[] GetValueListFromString(string str, char separator)
        {
            // Empty input yields no items instead of one empty item. Empty pieces inside the
            // string are kept, so "1,,2" gives three items.
            return string.IsNullOrEmpty(str) ? new string[0] : str.Split(separator);
        }

        public static string[] SplitVoString(string str, string separator)
        {
            // Same contract as GetValueListFromString, but with a multi-character separator.
            return string.IsNullOrEmpty(str) ? new string[0] : str.Split(new string[] { separator }, StringSplitOptions.None);
        }

        // "键:值" 或 "键=值" 中的值; 没有键时就是整个串
        public static string GetValueString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return string.Empty;
            }
            // The first ':' or '=' does the split, so "a:b=c" yields "b=c".
            int i = str.IndexOfAny(new char[] { ':', '=' });
            return (i < 0 ? str : str.Substring(i + 1)).Trim();
        }

        // GetValueString 的整数值, 不是整数时为 0
        public static int GetValueInt(string str)
        {
            int num;
            // TryParse sets num to 0 on failure, and that 0 is what gets returned.
            int.TryParse(GetValueString(str), NumberStyles.Integer, CultureInfo.InvariantCulture, out num);
            return num;
        }

        // "1-5,8" -> [1, 5, 8, 8]: 每个范围依次给出最小值和最大值
        public static List<int> GetAttrListRange(string str)
        {
            List<int> list = new List<int>();
            foreach (string item in GetValueListFromString(str, ','))
            {
                int min, max;
                // A single number such as "3" adds 3 twice, which keeps the list in min/max pairs.
                GetAttrRange(item, out min, out max);
                list.Add(min);
                list.Add(max);
            }
            return list;
        }

        // "1-5" -> [1, 5]; 单个数 "8" -> [8, 8]
        public static int[] GetAttrRange(string str)
        {
            int min, max;
            GetAttrRange(str, out min, out max);
            return new int[] { min, max };
        }

        public static void GetAttrRange(string str, out int min, out int max)
        {
            min = 0;
            max = 0;
            if (string.IsNullOrEmpty(str))
            {
                return;
            }
            // 第一个字符之后的 '-' 才是分隔符, 开头的是负号
            int i = str.IndexOf('-', 1);
            // "-3-5" gives min -3 and max 5. "-3" has no separator, so both are -3. "1--5" gives 1
            // and -5.
            min = ToInt(i < 0 ? str : str.Substring(0, i));
            max = i < 0 ? min : ToInt(str.Substring(i + 1));
        }

        // 配置参数有效: 非空, 也不是表示"无"的 "0"
        public static bool IsValidConfigParam(string str)
        {
            // Trimming first means " 0 " and whitespace-only values are also invalid.
            return str != null && str.Trim() != string.Empty && str.Trim() != "0";
        }

        // 消耗列表 "道具ID:数量;道具ID:数量" -> 每项一个串
        public static string[] GetValueCost(string str)
        {
            return GetValueListFromString(str, ';');
        }

        // 怪物列表 "怪物ID,怪物ID"
        public static string[] GetMonsterList(string str)
        {
            return GetValueListFromString(str, ',');
        }

        // "[1,2,3]" 或 "1,2,3" -> [1, 2, 3]
        public static int[] GetArrayStringToInt(string str)
        {
            // Brackets are stripped only at the ends, after trimming. Null or empty input goes to
            // GetStringToInt unchanged and yields an empty array.
            return GetStringToInt(string.IsNullOrEmpty(str) ? str : str.Trim().TrimStart('[').TrimEnd(']'));
        }

        // "1,2;3,4" -> [[1, 2], [3, 4]]
        public static int[][] Get2DArrayStringToInt(string str)
        {
            return To2D(str, ';');
        }

        // "1,2|3,4" -> [[1, 2], [3, 4]]
        public static int[][] Get2DArrayStringToInt2(string str)
        {
            return To2D(str, '|');
        }

        // "1,2;3,4|5,6" -> [[[1, 2], [3, 4]], [[5, 6]]]
        public static int[][][] Get3DArrayStringToInt(string str)
        {
            string[] parts = GetValueListFromString(str, '|');
            int[][][] result = new int[parts.Length][][];
            for (int i = 0; i < parts.Length; i++)
            {
                // Each '|' part becomes a 2D block split by ';' and then ','. An empty part, as in
                // "a||b", becomes an empty block.
                result[i] = To2D(parts[i], ';');
            }
            return result;
        }

        // 串中所有的整数, 不管分隔符: "a1b-2c30" -> [1, -2, 30]
        public static int[] GetStringToIntEx(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return new int[0];
            }
            // A '-' directly before digits is read as a sign, so "1-5" gives [1, -5]. A digit run
            // beyond int range becomes 0 through ToInt.
            MatchCollection ms = Regex.Matches(str, @"-?\d+");
            int[] result = new int[ms.Count];
            for (int i = 0; i < ms.Count; i++)
            {
                result[i] = ToInt(ms[i].Value);
            }
            return result;
        }

        // "1,2,3" -> [1, 2, 3]; 不是整数的项为 0
        public static int[] GetStringToInt(string str)
        {
            string[] parts = GetValueListFromString(str, ',');
            int[] result = new int[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                // ToInt trims each piece, so "1, 2" gives [1, 2].
                result[i] = ToInt(parts[i]);
            }
            return result;
        }

        public static uint[] GetStringToUInt(string str)
        {
            string[] parts = GetValueListFromString(str, ',');
            uint[] result = new uint[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                // A failed parse leaves 0 in the slot, so "-1" and "x" both become 0.
                uint.TryParse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result[i]);
            }
            return result;
        }

        // 显示长度: 单字节字符算 1, 其它 (汉字等) 算 2
        public static int GetCharLength(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return 0;
            }
            int len = 0;
            foreach (char c in str)
            {
                // Counts UTF-16 units, so "ab汉" gives 4, and a surrogate pair such as an emoji
                // also gives 4.
                len += c < 0x80 ? 1 : 2;
            }
            return len;
        }

        // 把乱码 (控制字符, 无法显示的代理对如表情, 替换符) 换成 replacement
        public static string ConvertMessyContent(string str, string replacement)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            StringBuilder sb = new StringBuilder(str.Length);
            for (int i = 0; i < str.Length; i++)
            {
                char c = str[i];
                // '\n' is the one control character kept; '\r' and '\t' are replaced.
                if (char.IsSurrogate(c) || c == '\uFFFD' || (char.IsControl(c) && c != '\n'))
                {
                    // A valid high/low pair is consumed as one character and gets a single
                    // replacement. A lone surrogate gets one replacement of its own.
                    if (char.IsHighSurrogate(c) && i + 1 < str.Length && char.IsLowSurrogate(str[i + 1]))
                    {
                        i++;
                    }
                    sb.Append(replacement);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        // 全是汉字
        public static bool IsChinese(string str)
        {
            // Null or empty input gives false, because AllChars rejects it.
            return AllChars(str, IsChineseChar);
        }

        // 第 index 个字符是汉字
        public static bool IsChinese(string str, int index)
        {
            return CharAt(str, index, IsChineseChar);
        }

        // 每个字符都是汉字或在白名单字符中
        public static bool IsChineseOrWhiteName(string str)
        {
            return AllChars(str, c => IsChineseChar(c) || IsWhiteNameChar(c));
        }

        // 合法名字: 每个字符是汉字, 英文字母, 数字或白名单字符
        public static bool isLegalAndWhiteName(string str)
        {
            return AllChars(str, c => IsChineseChar(c) || IsEnglishChar(c) || (c >= '0' && c <= '9') || IsWhiteNameChar(c));
        }

        public static bool IsStringHasChinese(string str)
        {
            // True when any character is Chinese: AllChars on the negated test fails exactly when
            // at least one Chinese character is present.
            return !string.IsNullOrEmpty(str) && !AllChars(str, c => !IsChineseChar(c));
        }

        // 全是英文字母
        public static bool IsEnglish(string str)
        {
            return AllChars(str, IsEnglishChar);
        }

        public static bool IsEnglish(string str, int index)
        {
            return CharAt(str, index, IsEnglishChar);
        }

        // 普通字符: 汉字, 字母, 数字, 下划线 (不是特殊符号)
        public static bool IsSymbolNormal(char c)
        {
            // Spaces and all other punctuation count as special characters.
            return IsChineseChar(c) || IsEnglishChar(c) || (c >= '0' && c <= '9') || c == '_';
        }

        public static bool IsSymbolNormal(string str, int index)
        {
            return CharAt(str, index, IsSymbolNormal);
        }

        // 把 msg 中的 keys[i] 换成 values[i]
        public static string SpliteMsgByList(string msg, List<string> keys, List<uint> values)
        {
            if (string.IsNullOrEmpty(msg) || keys == null || values == null)
            {
                return msg;
            }
            // Pairs run to the length of the shorter list. Each key replaces every occurrence, in
            // list order. Empty keys are skipped because string.Replace rejects an empty old
            // value.
            for (int i = 0; i < keys.Count && i < values.Count; i++)
            {
                if (!string.IsNullOrEmpty(keys[i]))
                {
                    msg = msg.Replace(keys[i], values[i].ToString());
                }
            }
            return msg;
        }

        // 每组 [x, y, z] 一个点, 缺的分量为 0
        public static List<Vector3> SpliteByVector3List(int[][] list)
        {
            List<Vector3> result = new List<Vector3>();
            if (list == null)
            {
                return result;
            }
            foreach (int[] p in list)
            {
                Vector3 v = Vector3.zero;
                // A null row gives Vector3.zero, and components past the third are ignored, so [1,
                // 2] gives (1, 2, 0).
                for (int i = 0; p != null && i < p.Length && i < 3; i++)
                {
                    v[i] = p[i];
                }
                result.Add(v);
            }
            return result;
        }

        // 转义符换成富文本 (#Y 黄 ... #n 结束, #r 换行)
        public static string GetFormatString(string str)
        {
            return Zero.ZeroEngine.Base.Utils.StringUtil.GetFormatString(str);
        }

        // "[ff0000]文字[-]" 换成 "<color=#ff0000>文字</color>"
        public static string ChangeColorString(string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            // Only six-digit hex tags match, so "[ff0000ff]" stays as text. Each "[-]" becomes a
            // closing tag whether or not a tag was opened.
            str = Regex.Replace(str, @"\[([0-9a-fA-F]{6})\]", "<color=#$1>");
            return str.Replace("[-]", "</color>");
        }

        // 黄色转义符换成绿色: #Y -> #G
        public static string changeY2G(string str)
        {
            return string.IsNullOrEmpty(str) ? str : str.Replace("#Y", "#G");
        }

        private static int ToInt(string str)
        {
            int num;
            // Callers pass pieces from Split or Substring, which are never null, and leading or
            // trailing spaces are allowed.
            int.TryParse(str.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out num);
            return num;
        }

        private static int[][] To2D(string str, char separator)
        {
            string[] rows = GetValueListFromString(str, separator);
            int[][] result = new int[rows.Length][];
            for (int i = 0; i < rows.Length; i++)
            {
                result[i] = GetStringToInt(rows[i]);
            }
            return result;
        }

        private static bool IsChineseChar(char c)
        {
            // The range is the basic CJK Unified Ideographs block, so Chinese punctuation and
            // extension characters are not counted as Chinese.
            return c >= '\u4e00' && c <= '\u9fa5';
        }

        private static bool IsEnglishChar(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        private static bool IsWhiteNameChar(char c)
        {
            // The white list is read on every call, so a change in FilterWordManager applies at
            // once. A null list allows no extra characters.
            string white = FilterWordManager.whiteNameFilterString;
            return white != null && white.IndexOf(c) >= 0;
        }

        private static bool AllChars(string str, Func<char, bool> test)
        {
            // Empty input fails every check built on AllChars, including IsEnglish("").
            if (string.IsNullOrEmpty(str))
            {
                return false;
            }
            foreach (char c in str)
            {
                if (!test(c))
                {
                    return false;
                }
            }
            return true;
        }

        private static bool CharAt(string str, int index, Func<char, bool> test)
        {
            // An index outside the string gives false instead of an exception.
            return str != null && index >= 0 && index < str.Length && test(str[index]);
        }
    }
}
