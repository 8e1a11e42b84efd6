/*
 * Loads one XML asset of name parts and builds random names from it. LoadRandomName starts the
 * bundle load. The callback reads the text, unloads the bundle and parses the special, male and
 * female single and double lists, each comma-separated, into static arrays. It then raises
 * LoadComplete once and clears it. getRandomName follows the single layout, t-s-d, joining one
 * random part from each of the special, single and double lists.
 */
using UnityEngine;
using Zero.ZeroEngine.Base;
using Zero.ZeroEngine;
using System;
using Logger = Zero.ZeroEngine.Base.Logger;

namespace Base.Public.Language
{
    public class RandomNameManager
    {
        public static Action LoadComplete;
        private static string URL = "Zero/Xml/RandomName";
        private static string NAME = "RandomName";

        private static string[] _specialName;
        private static string[] _manSingleName;
        private static string[] _manDoubleName;
        private static string[] _womanSingleName;
        private static string[] _womanDoubleName;
        /// <summary>
        /// The letter t picks from _specialName, s from the single list and d from the double list,
        /// and any other letter adds nothing.
        /// </summary>
        private static string[][] laynameLayout = new string[][]{new string[]{"t","s","d"}};

        public static void LoadRandomName()
        {
            ResManager.Instance.SimLoadAB(URL, LoadRandomNameCallback);
        }

        private static void LoadRandomNameCallback(UnityEngine.Object asset)
        {
            Logger.Assert(asset, "SetUpCallBack asset is null");
            AssetBundle bundle = asset as AssetBundle;
            string text = bundle.GetMainAsset().ToString();
            bundle.Unload(false);
            OnParseRandomNameText(text);
            if (LoadComplete != null)
            {
                LoadComplete();
                LoadComplete = null;
            }
        }

        private static void OnParseRandomNameText(string text)
        {
            // XMLParser and XMLNode are used through path strings, where each step is a node name
            // followed by an index.
            XMLNode xmlNode = XMLParser.Parse(text);


            string special = xmlNode.GetValue("root>0>special>0>_text");
            _specialName = special.Split(',');

            string manSingle = xmlNode.GetValue("root>0>man>0>single>0>_text");
            _manSingleName = manSingle.Split(',');

            string manDouble = xmlNode.GetValue("root>0>man>0>double>0>_text");
            _manDoubleName = manDouble.Split(',');

            // The female lists are read from the "women" node.
            string womanSingle = xmlNode.GetValue("root>0>women>0>single>0>_text");
            _womanSingleName = womanSingle.Split(',');

            string womanDouble = xmlNode.GetValue("root>0>women>0>double>0>_text");
            _womanDoubleName = womanDouble.Split(',');
        }

        public static string getRandomName(bool isMan)
        {
            string[] singles, doubles;
            if (!isMan)
            {
                singles = _womanSingleName;
                doubles = _womanDoubleName;
            }
            else
            {
                singles = _manSingleName;
                doubles = _manDoubleName;
            }
            // Before loading finishes these arrays are null, so an empty string is returned;
            // _specialName is not checked here.
            if (singles == null || doubles == null)
            {
                return string.Empty;
            }


            System.Random r = new System.Random();
            string[] orders = laynameLayout[0];
            string s = string.Empty;
            foreach (string o in orders)
            {
                switch (o)
                {
                    case "s":
                        // Random.Next excludes the upper bound, so for a list of 3 entries the
                        // index is 0, 1 or 2.
                        s += singles[r.Next(0, singles.Length)];
                        break;
                    case "d":
                        s += doubles[r.Next(0, doubles.Length)];
                        break;
                    case "t":
                        s += _specialName[r.Next(0, _specialName.Length)];
                        break;

                    default:
                        break;
                }
            }

            return s;
        }
    }
}
