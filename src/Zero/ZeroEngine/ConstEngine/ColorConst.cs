/*
 * Builds Unity rich-text colour markup from preset colour values, and provides a lazily built
 * table that maps two-character escape codes to line breaks, colour values or the closing tag.
 */
using System.Collections.Generic;

namespace Zero.ZeroEngine.ConstEngine
{
	public class ColorConst
	{
		public const string COLOR_START_PRE = "<color=";
		public const string COLOR_START_END = ">";
		public const string COLOR_END = "</color>";
		/// <summary>
		/// Colour values include their own single quotes so they fit directly after
		/// COLOR_START_PRE.
		/// </summary>
		public const string WHITE = "'#FFFFFF'";
		public const string YELLOW = "'#FFFF00'";
		public const string RED = "'#FF0000'";
		public const string BLUE = "'#1E90FF'";
		public const string GREEN = "'#008800'";
		public const string PURPLE = "'#FF83FA'";

        private static Dictionary<string, string> faceKeyValue;
		/// <summary>
		/// Wraps the text in a rich-text colour tag, e.g. RED gives <color='#FF0000'>text</color>.
		/// </summary>
		public static string FormateColor(string _srcStr, string _colorStr)
		{
			return COLOR_START_PRE + _colorStr + COLOR_START_END + _srcStr + COLOR_END;
		}
        // 转义符-颜色字符串
        public static Dictionary<string, string> FaceKeyValue
        {
            get
            {
                if (faceKeyValue == null)
                {
                    // Colour entries hold only the quoted value, not the opening tag. The same
                    // dictionary instance is returned to every caller, so any edits made through
                    // it are shared.
                    faceKeyValue = new Dictionary<string, string>();
                    faceKeyValue["#r"] = "\n";
                    faceKeyValue["#Y"] = YELLOW;
                    faceKeyValue["#G"] = GREEN;
                    faceKeyValue["#R"] = RED;
                    faceKeyValue["#B"] = BLUE;
                    faceKeyValue["#P"] = PURPLE;
                    faceKeyValue["#n"] = COLOR_END;
                }
                return faceKeyValue;
            }
        }
	}
}
