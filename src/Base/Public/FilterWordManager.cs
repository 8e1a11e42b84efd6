/*
 * Loads three word lists from asset bundles and uses the chat and name lists to mask, strip or
 * detect listed words in strings. LoadWorld starts the three loads. Each callback reads the
 * bundle's main asset as text, stores it in a static field and unloads the bundle. LoadComplete is
 * raised once both the chat and name arrays are set, and is then cleared. The filter methods read
 * those arrays directly, so calling them before loading has finished throws.
 */
using UnityEngine;
using Zero.ZeroEngine.Base;
using System;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Base.Public
{
    public class FilterWordManager
    {
         public static Action LoadComplete;
         private static string URL = "XG/Xml/chatfilters_zh";
         private static string URL2 = "XG/Xml/namefilters_zh";
         private static string URL3 = "XG/Xml/whitename_filter";
		//聊天屏蔽字符
		public static string[] FilterCh = {"~", "#", "$", "%", "^", "&", "*", "(", ")", "=", "@"};

		/// <summary>
		/// This array is null until LoadChatFilterComplete runs.
		/// </summary>
		public static string[] chatFilterString;
        public static string[] nameFilterString;
        public static string whiteNameFilterString;


        public static void LoadWorld()
        {
			// LoadComplete is fired once both the chat and name lists have arrived, so it can run
			// before the white-name list has arrived.
			ResManager.Instance.SimLoadAB(URL2,LoadNameFilterComplete);
			ResManager.Instance.SimLoadAB (URL, LoadChatFilterComplete);
			ResManager.Instance.SimLoadAB(URL3, LoadWhiteNameFilterComplete);
        }

        private static void LoadChatFilterComplete(UnityEngine.Object asset)
        {
            Logger.Assert(asset, "SetUpCallBack asset is null");
            AssetBundle bundle = asset as AssetBundle;
            // Entries are separated by '、'; for example, "ab、cd" gives the two entries "ab" and
            // "cd".
            chatFilterString = bundle.GetMainAsset().ToString().Split('、');
            // Unload(false) releases the bundle but keeps assets already loaded, and the text has
            // already been copied into strings.
            bundle.Unload(false);
            FireLoadComplete();
        }

        /// <summary>
        /// Runs once both the chat and the name lists are in.
        /// </summary>
        private static void FireLoadComplete()
        {
            // If no handler is set when the second list arrives, the event is not raised later,
            // even if a handler is added afterwards.
            if (LoadComplete != null && chatFilterString != null && nameFilterString != null)
            {
                LoadComplete();
                // The handler is cleared after running so that a later load does not call it
                // again.
                LoadComplete = null;
            }
        }

        private static void LoadNameFilterComplete(UnityEngine.Object asset)
        {
            Logger.Assert(asset, "SetUpCallBack asset is null");
            AssetBundle bundle = asset as AssetBundle;
            nameFilterString = bundle.GetMainAsset().ToString().Split('、');
            bundle.Unload(false);
            FireLoadComplete();
        }
        private static void LoadWhiteNameFilterComplete(UnityEngine.Object asset)
        {
            Logger.Assert(asset, "SetUpCallBack asset is null");
            AssetBundle bundle = asset as AssetBundle;
            // This list is kept as one unsplit string, unlike the chat and name lists.
            whiteNameFilterString = bundle.GetMainAsset().ToString();
            bundle.Unload(false);
        }




        public enum FilterType
        {
            NAME = 0x01,
            CHAT = 0x02
        }
        /// <summary>
        /// 处理脏话关键子， 匹配到的脏字将 --> *
        /// </summary>
        public static string ContainWord(string str,FilterType filtertype = FilterType.NAME)
        {
			string[] fd;
			// Any type other than NAME selects the chat list.
			if(filtertype==FilterType.NAME){
				fd=nameFilterString;
			}else{
				fd=chatFilterString;
			}
			for (int i=0;i<fd.Length;i++){
				// Each listed word becomes "**" whatever its length, and the words are applied in
				// list order; for example, with the list ["ab","b"], the input "abc" becomes
				// "**c".
				if (str.Contains(fd[i])){
					str = str.Replace(fd[i],"**");
				}
			}
            return str;
        }
        /// <summary>
        /// 处理脏话关键子，匹配到的脏字移除
        /// </summary>
        public static string FilterContent(string str,FilterType filtertype = FilterType.NAME)
        {
            string[] fd;
            if (filtertype == FilterType.NAME)
            {
                fd = nameFilterString;
            }
            else
            {
                fd = chatFilterString;
            }
            for (int i = 0; i < fd.Length; i++)
            {
                if (str.Contains(fd[i]))
                {
                    // Removing a word can join the text around it into a new match, and that match
                    // is caught only if a later entry in the list covers it.
                    str = str.Replace(fd[i],string.Empty);
                }
            }
            return str;
        }

		/// <summary>
		/// 是否包含屏蔽字符
		/// </summary>
		/// <returns><c>true</c>, if filter was containsed, <c>false</c> otherwise.</returns>
		/// <param name="str">String.</param>
		public static bool ContainsFilter(string str,FilterType filtertype = FilterType.NAME)
		{
            string[] fd;
            if (filtertype == FilterType.NAME)
            {
                fd = nameFilterString;
            }
            else
            {
                fd = chatFilterString;
            }
			for (int i = 0; i< fd.Length ; i++)
			{
                // Returns at the first entry found anywhere in the string.
                if (str.Contains(fd[i]))
				{
					return true;
				}
			}
			return false;
		}

        public static bool ContainsFilterCh(string str)
        {
            // Uses the fixed FilterCh symbols, not the loaded lists, so this works before loading.
            for (int i = 0; i < FilterCh.Length; i++)
            {
                if (str.Contains(FilterCh[i]))
                {
                    return true;
                }
            }
            return false;
        }


    }
}
