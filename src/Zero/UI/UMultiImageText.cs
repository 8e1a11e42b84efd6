/*
 * Lays out a chat message in a Unity Text whose markup carries "#r" breaks, "#" plus three-digit
 * face ids, "<a=...>...</a>" links and "#"-letter colour codes. setMsg rewrites it in stages: face
 * ids become brace-wrapped space runs sized to the sprite, links become bracketed spans, and
 * colour codes are lifted out while lines are wrapped by hand, then put back at shifted positions.
 * Glyph positions from the text generator then place pooled images over the space runs and
 * transparent click boxes over the link spans. The owner calls Update each frame to animate faces,
 * and onClickLink receives the clicked link's entry.
 */
using LuaInterface;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Zero.UI.Event;
using Zero.ZeroEngine.Base;
using StringUtil = Zero.ZeroEngine.Base.Utils.StringUtil;
using Logger = Zero.ZeroEngine.Base.Logger;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
namespace Zero.UI
{
    public class UMultiImageText
    {
        private const string SPACE_CHAR = " ";
        private const string COLOR_PRE_STR = "{";
        private const string COLOR_END_STR = "}";
        /// <summary>
        /// Group 1 captures exactly three digits after "#", the face id that OnMatchImageName looks
        /// up.
        /// </summary>
        private const string SPACE_MATCH = "#(\\d\\d\\d)";
        /// <summary>
        /// Any "#" followed by one word character, including the "#G" and "#n" that OnMatchLinkKey
        /// emits; setMsg strips these before wrapping and reinserts them afterwards.
        /// </summary>
        private const string COLOR_MATCH = "#(\\w)";
        /// <summary>
        /// Lazy, so each "[...]" link span ends at its first closing bracket; setMsg uses it with
        /// Singleline so a span split by an inserted "\n" still matches.
        /// </summary>
        private const string REGEX_MATCH_LINK = "\\[.*?\\]";
        /// <summary>
        /// Matches only the spaces of an image placeholder: a run of spaces with "{" before and "}"
        /// after, allowing newlines inside the braces. The braces lie outside the match, so Index
        /// is the first space.
        /// </summary>
        private const string REGEX_MATCH_OCCUPY = "(?<={\n*) +(?=\n*})";

        /// <summary>
        /// Atlas for animated faces, used for ids not in faceKeyValue.
        /// </summary>
        private static string faceAtlasName = "Icon_FaceIcon";
        /// <summary>
        /// Atlas for the fixed ids listed in faceKeyValue.
        /// </summary>
        private static string commonAtlasName = "Global_Common";
        /// <summary>
        /// 最小宽度
        /// </summary>
        private float minCharWidth = 3f;

        private GameObject gameObject;
        //处理字体的高度
        private TextGenerator textGenerator;
        // 替代的 text
        private Text chatTxt;
        /// <summary>
        /// Width measured in setMsg while the placeholder braces are still present; preferredWidth
        /// returns it.
        /// </summary>
        private float txtPreferredWidth = 0;
        // 图片列表
        private List<string> imageNameList = new List<string>();
        // 保存图片动画列表
        private List<UIImageAnimation> imageList = new List<UIImageAnimation>();
        // 保存图片对象List
        private List<GameObject> imageGoList = new List<GameObject>();
        // 保存链接的对象List
        private List<GameObject> linkGoList = new List<GameObject>();
        // 当前一个空格长度
        private float spacePixelWidth = default(float);
        // 一个后缀宽度
        private float prefixPixelWidth = default(float);
        // 链接组
        private Dictionary<int, List<GameObject>> linkList = new Dictionary<int, List<GameObject>>();
        // 链接数据
        [NoToLua]
        private LuaTable[] linkData;
        // 链接回调
        public VoidDelegate onClickLink;

        
        /// <summary>
        /// Maps three-digit ids to sprite names in the common atlas; these show as a static sprite
        /// instead of an animation.
        /// </summary>
        private Dictionary<string, string> faceKeyValue = new Dictionary<string, string>();

        // 构造函数
        public UMultiImageText(GameObject _go)
        {
            // Without a Text the constructor logs and returns early, leaving layout unset and
            // faceKeyValue empty.
            gameObject = _go;
            chatTxt = gameObject.GetComponent<Text>();
            if (chatTxt == null)
            {
                Logger.Error(" UMultiImageText  chatTxt is null!");
                return;
            }
            // 设置 RectTransform
            var rt = gameObject.GetComponent<RectTransform>();
            // With both anchors at the same point, sizeDelta is the rect's actual size, which
            // setMsg sets and grows line by line.
            rt.anchorMax = new Vector2(0.5f, 0.5f);
            rt.anchorMin = new Vector2(0.5f, 0.5f);
            rt.pivot = new Vector2(0, 1);
            chatTxt.lineSpacing = 1.1f;
            //强制一行
            chatTxt.horizontalOverflow = HorizontalWrapMode.Overflow;
            // 强制在垂直方向的width
            chatTxt.verticalOverflow = VerticalWrapMode.Overflow;
            // 设置左下对齐
            chatTxt.alignment = TextAnchor.LowerLeft;
            // Best fit stays off so the font size, and with it every measured width, does not
            // change during layout.
            chatTxt.resizeTextForBestFit = false;
            chatTxt.supportRichText = true;
            // 设置 Text 的初始大小
            resetChatRect();
            // Runs once per instance; Dictionary.Add would throw on a second call because the keys
            // repeat.
            initFaceValue();
        }

        private void initFaceValue()
        {
            //这里是特殊表情没有使用IconFace图集
           faceKeyValue.Add("901", "pinDao1");
           faceKeyValue.Add("902", "pinDao2");
           faceKeyValue.Add("903", "pinDao3");
           faceKeyValue.Add("904", "pinDao4");
           faceKeyValue.Add("905", "pinDao5");
           faceKeyValue.Add("906", "pinDao6");
           faceKeyValue.Add("907", "pinDao100");
           faceKeyValue.Add("908", "yuanbaoicon");
           faceKeyValue.Add("909", "yuanbao2icon");
           faceKeyValue.Add("910", "bzxxSmall");
           faceKeyValue.Add("911", "exp");
        }
        // 重设 Text 大小
        private void resetChatRect()
        {
            // With the single character "1", preferredHeight is one line's height, rounded up
            // while the width is kept; setMsg uses this height as the per-line unit when it
            // multiplies by the line count.
            chatTxt.text = "1";
            float width = chatTxt.rectTransform.rect.width;
            float height = Mathf.Ceil(chatTxt.preferredHeight);
            chatTxt.rectTransform.sizeDelta = new Vector3(width, height);
            chatTxt.text = string.Empty;
        }

        /// <summary>
        /// Advances each face animation created by the last setMsg; this class has no base type, so
        /// the owner must call it.
        /// </summary>
        public void Update()
        {
            foreach (var imgAni in imageList)
            {
                imgAni.Update();
            }
        }

        public float preferredHeight
        {
            get
            {
                float result = 0;
                // Returns 0 when the constructor found no Text.
                if (chatTxt != null)
                {
                    result = chatTxt.preferredHeight;
                }

                return result;
            }
        }

        public float preferredWidth
        {
            get
            {
                // Set only by setMsg, so it is 0 before the first message.
                return this.txtPreferredWidth;
            }
        }

        public int fontSize
        {
            get
            {
                return this.chatTxt.fontSize;
            }
            set
            {
                chatTxt.fontSize = value;
            }
        }

        // 修改对齐方式
        public void setAlignment(TextAnchor alignment)
        {
            chatTxt.alignment = alignment;
        }

        // 修改透明度
        public void setAlpha(float alpha)
        {
            // RGB is forced to white; only alpha is chosen by the caller.
            chatTxt.color = new Color(1, 1, 1, alpha);
        }

        // 设置文字
        public void setMsg(string msg, params object[] args)
        {
            // args[0], if present, must be a LuaTable of link entries; a null or missing table
            // leaves linkData from the previous call in place.
            LuaTable _linkData = null;
            if (args.Length >= 1)
            {
                _linkData = (LuaTable)args[0];
            }
            if (_linkData != null)
            {
                this.linkData = _linkData.ToArray<LuaTable>();
            }

            // Returns the rect to one line and empties the lists; hiding the pooled objects frees
            // them for GetImageGo and GetLinkGo.
            lineFeedCount = 1;
            resetChatRect();
            imageNameList.Clear();
            imageList.Clear();
            linkList.Clear();
            hideImageAndLinkGoList();

            chatTxt.text = msg;
            textGenerator = chatTxt.cachedTextGeneratorForLayout;
            // 获取 Text 的 生成器的设置
            TextGenerationSettings chatSettings = chatTxt.GetGenerationSettings(chatTxt.rectTransform.sizeDelta);

            // 获取 空格的宽度
            float pixelWidth = textGenerator.GetPreferredWidth("{ }", chatSettings);
            // 获取 后缀的宽度
            this.prefixPixelWidth = textGenerator.GetPreferredWidth("{}", chatSettings);
            // 获取 每个空格的宽度
            this.spacePixelWidth = pixelWidth - prefixPixelWidth;

            // 替换换行
            string str = chatTxt.text;
            // Each "#r" becomes "\n" and bumps lineFeedCount, so three "#r" make a count of 4 and
            // a rect four lines tall below.
            str = Regex.Replace(str, "#r", OnMatchLineCount);
            chatTxt.text = str;
            this.textGenerator.Populate(chatTxt.text, chatSettings);

            // 获取 Text Rect的大小 并获取一行所占的行数
            float width = chatTxt.rectTransform.rect.width;
            float height = chatTxt.rectTransform.rect.height;
            int lineCount = this.textGenerator.lines.Count;
            int charCount = this.textGenerator.characters.Count;
            // height is still the single-line height from resetChatRect; the wrap loop later
            // reuses it as height * lineCount.
            chatTxt.rectTransform.sizeDelta = new Vector3(width, height * lineFeedCount);
            // 获取 重置 Text Rect的大小 后的配置对象
            chatSettings = chatTxt.GetGenerationSettings(chatTxt.rectTransform.sizeDelta);
            this.textGenerator.Populate(chatTxt.text, chatSettings);

            // 将图片替换为占位符
            str = chatTxt.text;
            //图片
            str = Regex.Replace(str, SPACE_MATCH, OnMatchImageName);
            //点击链接带颜色
            str = Regex.Replace(str, "<a=?(.*?)>(.*?)</a>", OnMatchLinkKey);
            
            // Face ids without a sprite lose their "#" and stay as digits; links become
            // "#G[text]#n" with the "=" value dropped, in the same order as the linkList keys.
            chatTxt.text = str;
            this.textGenerator.Populate(chatTxt.text, chatSettings);

            // 记录颜色替换的位置
            Dictionary<int, string> not = new Dictionary<int, string>();
            // 颜色修正量
            Dictionary<int, int> nop = new Dictionary<int, int>();

            // Indices are taken in the string that still holds the codes; since each code is two
            // characters, reinserting in ascending order restores every code, once nop adds the
            // newlines inserted before it.
            Match mth = Regex.Match(str, COLOR_MATCH);
            while (mth.Success)
            {
                not.Add(mth.Index, mth.Value);
                nop.Add(mth.Index, 0);
                mth = mth.NextMatch();
            }
            chatTxt.text = Regex.Replace(chatTxt.text, COLOR_MATCH, string.Empty);
            // 自动换行
            this.textGenerator.Populate(chatTxt.text, chatSettings);
            lineCount = this.textGenerator.lines.Count;
            charCount = this.textGenerator.characters.Count;

            str = chatTxt.text;
            // Manual wrap: for each glyph i, the text from searchPos up to i is measured alone;
            // when it reaches the rect width a "\n" is inserted. The full text is restored after
            // each measure because the generator is shared.
            int searchPos = 0;
            for (int i = 0; i < charCount; i++)
            {
                string targetStr = chatTxt.text.Substring(searchPos, i - searchPos);

                chatTxt.text = targetStr;
                this.textGenerator.Populate(chatTxt.text, chatSettings);
                float lineLength = chatTxt.preferredWidth;

                chatTxt.text = str;
                this.textGenerator.Populate(chatTxt.text, chatSettings);

                if (lineLength >= width)
                {
                    lineLength = 0;

                    // lineCount started as the generator's own line count, so each break adds one
                    // line to the rect height set below.
                    lineCount++;

                    searchPos = i - 1;
                    // 强制换行计数
                    int charCountOffset = 0;

                    // If glyph i lands inside a placeholder's spaces, the break goes before its
                    // "{" so the whole image placeholder moves to the next line; charCountOffset
                    // counts these breaks.
                    mth = Regex.Match(chatTxt.text, REGEX_MATCH_OCCUPY);
                    while (mth.Success)
                    {
                        int index = mth.Index + charCountOffset;
                        // 在非换行的情况下，文字被占位符占用则强制换行
                        if (i > index && i < index + mth.Value.Length)
                        {
                            searchPos = mth.Index - COLOR_PRE_STR.Length;
                            chatTxt.text = chatTxt.text.Insert(searchPos, "\n");
                            charCountOffset++;
                            this.textGenerator.Populate(chatTxt.text, chatSettings);

                            if (nop.Count > 0)
                            {
                                var keyList = new List<int>(nop.Keys);
                                int keyIndex = 0;
                                foreach (var key in keyList)
                                {
                                    // key minus two characters per earlier code is the code's
                                    // position in the stripped text; codes at or after the break
                                    // move one place for the new "\n".
                                    if ((mth.Index - COLOR_PRE_STR.Length + keyIndex * 2) <= key)
                                        nop[key] += 1;

                                    keyIndex++;
                                }
                            }
                        }
                        mth = mth.NextMatch();
                    }
                    // No placeholder break happened: break one glyph earlier at i-1, unless i-1 is
                    // inside or at the end of a placeholder, in which case the break goes before
                    // its "{".
                    bool multi = false;
                    // 解决在非偶数汉字的情况下换行后尾部显示为占位符
                    if (charCountOffset == 0)
                    {
                        int ti = i - 1;
                        mth = Regex.Match(chatTxt.text, REGEX_MATCH_OCCUPY);
                        while (mth.Success)
                        {
                            int index = mth.Index + charCountOffset;
                            // 在非换行的情况下，文字被占位符占用则强制换行
                            if (ti > index && ti <= index + mth.Value.Length)
                            {
                                multi = true;
                                searchPos = mth.Index - COLOR_PRE_STR.Length;
                                break;
                            }
                            mth = mth.NextMatch();
                        }
                        if (multi)
                        {
                            chatTxt.text = chatTxt.text.Insert(searchPos, "\n");
                            // Moves searchPos past the inserted "\n" so the next measurement
                            // starts at the "{".
                            searchPos++;
                        }
                        else
                        {
                            searchPos = ti;
                            chatTxt.text = chatTxt.text.Insert(searchPos, "\n");
                        }
                        if (nop.Count > 0)
                        {
                            var keyList = new List<int>(nop.Keys);
                            int keyIndex = 0;
                            int tKey = 0;
                            foreach (var key in keyList)
                            {
                                // Same shift as above, with glyph index i as the break position.
                                tKey = i + keyIndex * 2;
                                if (tKey <= key)
                                    nop[key] += 1;

                                keyIndex++;
                            }
                        }

                    }
                    str = chatTxt.text;
                    // Grows the rect to lineCount single-line heights and regenerates, so
                    // charCount covers the inserted characters too.
                    chatTxt.rectTransform.sizeDelta = new Vector3(width, height * lineCount);
                    chatSettings = chatTxt.GetGenerationSettings(chatTxt.rectTransform.sizeDelta);
                    this.textGenerator.Populate(chatTxt.text, chatSettings);
                    charCount = this.textGenerator.characters.Count;
                }
            }

            // The bound is re-read each pass, so it tracks the text as codes are inserted.
            for (int i = 0; i < this.textGenerator.characters.Count; i++)
            {
                if (not.ContainsKey(i)
                    && nop.ContainsKey(i))
                {                    // 添加颜色替代符
                    // Example: codes at 0 and 5 with one "\n" inserted before the second; "#G"
                    // returns at 0, the second at 5 + 1 = 6.
                    chatTxt.text = chatTxt.text.Insert(i + nop[i], not[i]);
                    this.textGenerator.Populate(chatTxt.text, chatSettings);
                }

            }

            this.textGenerator.Populate(chatTxt.text, chatSettings);

            // 替换替代符
            
            chatTxt.text = StringUtil.GetFormatString(chatTxt.text);
            // GetFormatString runs before glyph positions are read for the images, so those
            // positions follow its output.
            this.textGenerator.Populate(chatTxt.text, chatSettings);


            // 将替代图片
            mth = Regex.Match(chatTxt.text, REGEX_MATCH_OCCUPY);
            // imageCount walks imageNameList in step with the placeholders, which appear in the
            // order the face ids were replaced; the loop stops if placeholders outnumber names.
            int imageCount = 0;
            while (mth.Success)
            {
                float charWidth = this.textGenerator.characters[mth.Index].charWidth;

                if (charWidth < minCharWidth)
                {
                    charWidth = minCharWidth;

                }
                if (imageCount >= imageNameList.Count)
                {
                    break;
                }

                // Each glyph has four vertices, so index*4+3 is a glyph's fourth vertex; the image
                // is centred between those of the glyphs at Index-1 and Index+Length+1, on the
                // first one's y, scaled by pixelsPerUnit.
                int startPos = (mth.Index - 1) * 4 + 3;
                int endPos = (mth.Index + mth.Value.Length + 1) * 4 + 3;

                Vector2 startPosition = this.textGenerator.verts[startPos].position / chatTxt.pixelsPerUnit;
                Vector2 endPosition = this.textGenerator.verts[endPos].position / chatTxt.pixelsPerUnit;
                this.CreateImage(imageNameList[imageCount], new Vector2(0.5f * (startPosition.x + endPosition.x), startPosition.y));

                mth = mth.NextMatch();
                imageCount++;

            }
            // Taken while the braces are still present; next, each brace becomes the spaces
            // OnMatchSpace returns.
            txtPreferredWidth = chatTxt.preferredWidth;
            str = chatTxt.text;
            str = Regex.Replace(str, COLOR_PRE_STR, OnMatchSpace);
            str = Regex.Replace(str, COLOR_END_STR, OnMatchSpace);
            chatTxt.text = str;
            this.textGenerator.Populate(chatTxt.text, chatSettings);
           
            // Spans are matched after the braces are gone; the i-th bracket match is treated as
            // link i, up to linkList.Count.
            mth = Regex.Match(chatTxt.text, REGEX_MATCH_LINK, RegexOptions.Singleline);
            var lines = this.textGenerator.lines;
            for (int i = 0; mth.Success && i < linkList.Count; mth = mth.NextMatch(), i++)
            {
                var keyList = new List<int>(linkList.Keys);
                if (!string.IsNullOrEmpty(mth.Value))
                {
                    Match mth2 = Regex.Match(mth.Value, "\n");
                    // lineFeedCnt ends as the offset of the last "\n" in the span; -1 means the
                    // span fits on one line.
                    int lineFeedCnt = -1;
                    while (mth2.Success)
                    {
                        lineFeedCnt = mth2.Index;
                        mth2 = mth2.NextMatch();
                    }

                    if (lineFeedCnt == -1)
                    {

                        CreateClickChaining(lines, keyList, i, mth.Index, mth.Index + mth.Value.Length - 1);
                    }
                    else
                    {
                        // A span with a break gets boxes for two ranges: up to and including the
                        // last "\n", and the rest. End positions are inclusive.
                        CreateClickChaining(lines, keyList, i, mth.Index, mth.Index + lineFeedCnt);
                        CreateClickChaining(lines, keyList, i, mth.Index + lineFeedCnt + 1, mth.Index + mth.Value.Length - 1);

                    }

                }


            }
        }
        //换行计数匹配
        private int lineFeedCount = 1;
        /// <summary>
        /// Called once per "#r" by Regex.Replace; setMsg resets the count to 1 first.
        /// </summary>
        private string OnMatchLineCount(Match match)
        {
            lineFeedCount++;
            return "\n";
        }
        /// <summary>
        /// 表情图匹配
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        private string OnMatchImageName(Match match)
        {
            // A found sprite (frame "0001" for face-atlas ids) yields a placeholder and records
            // the name; otherwise only the digits are returned.
            string name = match.Groups[1].Value;
            Sprite txt = null;
            if (faceKeyValue.ContainsKey(name))
            {
               txt = USpriteMgr.Instance.GetSprite(commonAtlasName, faceKeyValue[name]);
            }
            else
            {
                txt = USpriteMgr.Instance.GetSprite(faceAtlasName, name + "0001");
            }
            if (txt != null)
            {
                imageNameList.Add(name);
                return GetSpaceByWidth(txt.rect.width);
            }
            return match.Groups[1].Value;
        }
        /// <summary>
        /// 创建表情图
        /// </summary>
        /// <param name="name"></param>
        /// <param name="pos"></param>
        private void CreateImage(string name, Vector2 pos)
        {
            // 创建新分组
            GameObject target = this.GetImageGo();
            // Pooled objects are reparented here and keep earlier names and sprites until
            // overwritten.
            target.name = "img" + name;
            // 获取分组 Rect
            RectTransform imageTrans = target.GetComponent<RectTransform>();
            // 修改分组的父对象
            imageTrans.SetParent(gameObject.transform, false);
            // 设置分组轴心点
            imageTrans.pivot = new Vector2(0.5f, 0);

            // 获取图片 组价
            Image imageComp = target.GetComponent<Image>();
            // Ids in faceKeyValue get a static common-atlas sprite; others get a UIImageAnimation
            // that Update drives.
            if (faceKeyValue.ContainsKey(name))
            {
                USpriteMgr.Instance.SetImageSprite(commonAtlasName, faceKeyValue[name], imageComp, string.Empty, "neik2");
            }
            else
            {
                UIImageAnimation spriteAni = new UIImageAnimation(imageComp, name);

                imageList.Add(spriteAni);
            }


            // 设置图片大小为原生大小
            imageComp.SetNativeSize();
            // 修改 分组 位置
            imageTrans.localPosition = pos;
        }

        /// <summary>
        /// 根据图片大小获取替换的空字符串长度
        /// </summary>
        /// <param name="spriteWidth">根据 Text 大小修正的图片大小</param>
        /// <returns></returns>
        private string GetSpaceByWidth(float spriteWidth)
        {
            //修正 原generator图片宽度大小修正
            spriteWidth = spriteWidth - (spriteWidth * ((1 - chatTxt.pixelsPerUnit)));
            // 获取替换的 空字符串的个数
            int i = Mathf.CeilToInt(spriteWidth / spacePixelWidth);
            // The first line above reduces to spriteWidth * pixelsPerUnit. Example with
            // pixelsPerUnit 1, sprite 30, space 5, prefixPixelWidth 8: i = 6, calWidth = 22,
            // corrected i = ceil(4.4) = 5, giving "{" + five spaces + "}".
            if (i > 0)
            {
                // 修正字符串个数
                float calWidth = (i * spacePixelWidth) - prefixPixelWidth;

                i = Mathf.CeilToInt(calWidth / spacePixelWidth);

                string target = COLOR_PRE_STR;

                for (int j = 0; j < i; j++)
                {
                    target += SPACE_CHAR;
                }
                target += COLOR_END_STR;

                return target;
            }
            return string.Empty;
        }
        /// <summary>
        /// 匹配空格替换
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        private string OnMatchSpace(Match match)
        {

            // Each brace becomes spaces covering half of prefixPixelWidth. Example with
            // prefixPixelWidth 8, spacePixelWidth 5, pixelsPerUnit 1: ceil(4 / 5) = 1 space per
            // brace.
            int i = Mathf.CeilToInt(prefixPixelWidth / 2 / (spacePixelWidth / chatTxt.pixelsPerUnit));

            if (i > 0)
            {
                string target = string.Empty;

                for (int j = 0; j < i; j++)
                {
                    target += SPACE_CHAR;
                }

                return target;
            }
            return string.Empty;
        }

        /// <summary>
        /// 匹配调用链接过程
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        private string OnMatchLinkKey(Match match)
        {
            // The key equals the number of earlier links, so keys run 0, 1, 2 in match order and
            // lineKeys[linkIndex] in CreateClickChaining resolves to linkIndex. "#G" and "#n" then
            // go through the colour-code step.
            linkList.Add(linkList.Count, new List<GameObject>());
            return "#G[" + match.Groups[2].Value + "]#n";
        }

        // 创建 链接对象
        private void CreateClickChaining(IList<UILineInfo> lines, List<int> lineKeys, int linkIndex, int startPos, int endPos)
        {
            
            // startPos and endPos are inclusive glyph indices; one box is made for each line from
            // the start line to the end line.
            int startIdx = GetLineIndex(lines, startPos);
            int endIdx = GetLineIndex(lines, endPos);

            Vector2 startPosition = this.textGenerator.characters[startPos].cursorPos / chatTxt.pixelsPerUnit;
            Vector2 endPosition = this.textGenerator.characters[endPos].cursorPos / chatTxt.pixelsPerUnit;
           
            float height;
            float tempWidth=textGenerator.characters[startPos].charWidth;
            if (tempWidth<3)
            {
                tempWidth = 3;
            }

            for (int j = startIdx; j <= endIdx; j++)
            {
                GameObject target = this.GetLinkGo();
                Image imageComp = target.GetComponent<Image>();
                RectTransform tf = target.GetComponent<RectTransform>();
                tf.SetParent(gameObject.transform, false);

                // The "link_" prefix is five characters, which OnClickImg strips to read the index
                // back.
                imageComp.name = "link_" + linkIndex;

                linkList[lineKeys[linkIndex]].Add(imageComp.gameObject);
                // Alpha 0 keeps the box invisible while UEventListener still handles its clicks.
                imageComp.color = new Color(0, 0, 0, 0);

                imageComp.rectTransform.SetParent(gameObject.transform, false);

                imageComp.rectTransform.pivot = new Vector2(0, 1);


                float width = chatTxt.preferredWidth;
                // The first line starts at the link's x; the last is trimmed to end after the
                // final glyph's width; lines between span the full preferred width.
                if (j == startIdx)
                {
                    width -= startPosition.x;
                }
                if (j == endIdx)
                {
                    width -= chatTxt.preferredWidth - endPosition.x - ((textGenerator.characters[endPos].charWidth));
                }
                float subHeight = (chatTxt.fontSize - lines[j].height);
                height = subHeight / (tempWidth * chatTxt.pixelsPerUnit);

                var py = startPosition.y - height;
                imageComp.rectTransform.sizeDelta = new Vector2(width, height + lines[j].height);
                tf.localPosition = new Vector2(startPosition.x, py);
                var temp = UEventListener.Get(imageComp.gameObject);
                temp.onClick = OnClickImg;

                // Lines after the first start at x 0.
                startPosition = new Vector2(0, lines[j].height);
            }
        }

        // 获取 点击 点所在的行数
        private int GetLineIndex(IList<UILineInfo> lines, int charIndex)
        {
            // Returns the line whose start index is at or below charIndex and below the next
            // line's start. Example with lines starting at 0, 12 and 25: 15 gives 1, 30 gives 2;
            // no lines gives 0.
            if (lines.Count == 0)
            {
                return 0;
            }

            for (int i = 0; i < lines.Count - 1; i++)
            {
                if (charIndex >= lines[i].startCharIdx && charIndex < lines[i + 1].startCharIdx)
                {
                    return i;
                }
            }

            return lines.Count - 1;
        }

        /// <summary>
        /// 激发链接点击 回调 
        /// </summary>
        /// <param name="go"></param>
        private void OnClickImg(GameObject go)
        {
            // The index selects the entry of linkData given to setMsg.
            int index = Int32.Parse(go.name.Substring(5));
            if (onClickLink != null && linkData != null)
            {
                if (index >= linkData.Length)
                {
                    Logger.Error(" UMultiImageText  linkData is null!-------------- "+(index+1));
                    return;
                }
                onClickLink(linkData[index], go);
            }
            else
            {
                Logger.Error(" UMultiImageText  LinkCallBack or linkData is null!");
            }
        }


        #region 对象池
        /// <summary>
        /// 获得可用的表情对象,没有则创建
        /// </summary>
        /// <returns></returns>
        private GameObject GetImageGo()
        {
            // Reuses an inactive pooled object or creates one with RectTransform and Image; the
            // pool only grows, and objects return to it when deactivated.
            int count = imageGoList.Count;
            GameObject target = null;
            if (count == 0)
            {
                target = new GameObject();
                target.AddComponent<RectTransform>();
                target.AddComponent<Image>();
                imageGoList.Add(target);
                return target;
            }
     
            target = this.GetCanUseImageGo();
            if (target == null)
            {
                target = new GameObject();
                target.AddComponent<RectTransform>();
                target.AddComponent<Image>();
                imageGoList.Add(target);
                return target;
            } 
            target.SetActive(true);
            return target;
        }
        /// <summary>
        /// 获得可用的表情对象
        /// </summary>
        /// <returns></returns>
        private GameObject GetCanUseImageGo()
        {
            int count = imageGoList.Count;
            for (int i = 0; i < count; i++)
            {
                if (imageGoList[i].activeSelf == false)
                    return imageGoList[i];
            }
            return null;
        }
        /// <summary>
        /// 获得可用的点击对象
        /// </summary>
        /// <returns></returns>
        private GameObject GetLinkGo()
        {
            // Same pooling as GetImageGo, in a separate list for link hit boxes.
            int count = linkGoList.Count;
            GameObject target = null;
            if (count == 0)
            {
                target = new GameObject();
                target.AddComponent<RectTransform>();
                target.AddComponent<Image>();
                linkGoList.Add(target);
                return target;
            }
            target = this.GetCanUseLinkGo();
            if (target == null)
            {
                target = new GameObject();
                target.AddComponent<RectTransform>();
                target.AddComponent<Image>();
                linkGoList.Add(target);
                return target;
            }
            target.SetActive(true);
            return target;
        }
        /// <summary>
        /// 获得可用的点击对象
        /// </summary>
        /// <returns></returns>
        private GameObject GetCanUseLinkGo()
        {
            int count = linkGoList.Count;
            for (int i = 0; i < count; i++)
            {
                if (linkGoList[i].activeSelf == false)
                {
                    return linkGoList[i];
                }
            }
            return null;
        }
        /// <summary>
        /// 清空表情和链接
        /// </summary>
        private void hideImageAndLinkGoList()
        {
            // Deactivating releases the objects, because GetCanUseImageGo and GetCanUseLinkGo pick
            // the first inactive one.
            int count = imageGoList.Count;
            for (int i = 0; i < count; i++)
            {
                imageGoList[i].SetActive(false);
            }
            count = linkGoList.Count;
            for (int i = 0; i < count; i++)
            {
                linkGoList[i].SetActive(false);
            }
        }
        #endregion

        /// <summary>
        /// 链接回调
        /// </summary>
        /// <param name="info"></param>
        public delegate void VoidDelegate(LuaTable info, GameObject go);
    }
}
