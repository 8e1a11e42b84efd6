/*
 * A language table. Init stores the language code, and OnLoadComplete parses a UTF-8 text asset of
 * key=value lines into a static dictionary. The l method collects up to eight non-empty arguments
 * and passes them to fixParam, which expands the $$n, $$r and $$t escapes and fills the {0}, {1}
 * and later placeholders. When the language is zh_cn, the key itself serves as the text and the
 * dictionary is not read. For any other language, including one never set through Init, GetWord
 * looks up the key, and l falls back to the key when no entry is found.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System;
using System.Text;
using Zero.ZeroEngine;


namespace Base.Public
{
	public class Lang {
	 
	    private static string languageType;
		private static Dictionary<string,string> _langMap = new Dictionary<string, string>();

        public static void Init(string language = "zh_cn")
        {
            languageType = language;
        }

	    /// <summary>
	    /// 加载完成之后，对语言包进行解析
	    /// </summary>
	    /// <param name="data">数据</param>
	    private static void OnLoadComplete(TextAsset text)
	    {
            string data = Encoding.GetEncoding("UTF_8").GetString(text.bytes);

        StringReader reader = new StringReader(data);

	        if ( reader == null && reader.Equals(string.Empty))
	        {
	            return;
	        }

	        string line;
	        char[] splitSection = {'='};
	        do
	        {
	            line = reader.ReadLine();
	            if ( !string.IsNullOrEmpty(line))
	            {
					// The limit of 2 keeps any later '=' in the value; for example, "a=b=c" gives
					// the key "a" and the value "b=c". With RemoveEmptyEntries, lines such as "k="
					// or "=v" yield one part and are skipped.
					string[] keyValue = line.Split(splitSection, 2, StringSplitOptions.RemoveEmptyEntries);
					if (keyValue.Length == 2)
					{
						string key = keyValue[0].Trim();
						// A literal backslash-n written in the file becomes a real newline.
						string value = keyValue[1].Trim().Replace("\\n", "\n");
						// If a key appears twice, the later line overwrites the earlier one.
						_langMap[key] = value;


					}
	            }
	        } while (line != null);
	        reader.Close();
	        reader.Dispose();
	    }

	    public static string GetWord(string key)
	    {
	        if (! _langMap.ContainsKey(key))
	        {
                Debug.LogError("【严重】:语言包找不到如下的翻译：" + key);
                // Returns null, which l turns into a fallback to the key itself.
                return null;
			}
			string word = _langMap[key];
	        if (word != null)
	        {
	            return word;
	        }
            Debug.LogError("【严重】:语言包找不到如下的翻译：" + key);
            // Reached only if a null value was stored; the parser never stores null.
            return string.Empty;
		}


    
        private static string JoinStringArray(string[] list, string joinValue)
        {
            string result = String.Empty;
            for (int i = 0; i < list.Length; i++)
            {
                result += list[i];
                if (i != list.Length - 1)
                {
                    result += joinValue;
                }
            }
            return result;
        }

        public static string l(string key,string str1=null, string str2 = null, string str3 = null, string str4 = null, string str5 = null, string str6 = null, string str7 = null, string str8 = null)
        {
            List<string> strChildList = null;

            // If str1 is null or empty, all later arguments are ignored. Empty arguments in the
            // middle are skipped, which shifts later ones down; for example, l(k,"a","","c") gives
            // the list ["a","c"], so {1} becomes "c".
            if (str1 != null && str1.Length > 0)
            {
                strChildList = new List<string>();
                strChildList.Add(str1);
                if (str2 != null && str2.Length > 0)
                {
                    strChildList.Add(str2);
                }
                if (str3 != null && str3.Length > 0)
                {
                    strChildList.Add(str3);
                }
                if (str4 != null && str4.Length > 0)
                {
                    strChildList.Add(str4);
                }
                if (str5 != null && str5.Length > 0)
                {
                    strChildList.Add(str5);
                }
                if (str6 != null && str6.Length > 0)
                {
                    strChildList.Add(str6);
                }
                if (str7 != null && str7.Length > 0)
                {
                    strChildList.Add(str7);
                }
                if (str8 != null && str8.Length > 0)
                {
                    strChildList.Add(str8);
                }
            }
            if(languageType == "zh_cn")
            {
                // In zh_cn, a key with no escapes or placeholders is returned unchanged.
                if(key.IndexOf("$$") >= 0 || key.IndexOf("{") >= 0)
                {
                    return fixParam(key, strChildList);
                }
                return key;
            }
            string word = GetWord(key);
            return fixParam(word ?? key, strChildList);
        }

        /**
	 * 处理参数和参数子
	 * 
	 * 
	 * @param key
	 * @return
	 */
        public static String fixParam(String key, List<String> strList)
        {

            key = key.Replace("$$n", "\n");
            key = key.Replace("$$r", "\n");
            key = key.Replace("$$t", "   ");
            if (strList != null)
            {
                for (int i = 0; i < strList.Count; i++)
                {
                    // Every occurrence of each placeholder is replaced. Placeholders with no
                    // matching argument, such as {3} when only three arguments are given, stay in
                    // the text as they are.
                    key = key.Replace("{" + i + "}", strList[i]);
                }
            }
            return key;
        }

    }
}
