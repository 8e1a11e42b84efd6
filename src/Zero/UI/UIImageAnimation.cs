/*
 * Plays a frame-by-frame sprite animation on a UI Image. The constructor collects numbered frames
 * from the face icon atlas and starts playback if any exist. The owner must then call Update
 * regularly; it switches to the next frame every FPS_TIME seconds of real time, wraps to the first
 * frame, and stops at the wrap unless loop is set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Zero.ZeroEngine.Base;

namespace Zero.UI
{
    public class UIImageAnimation
    {

        static float FPS_TIME = 0.25f;
        static string faceAtlasName = "Icon_FaceIcon";


        int curIndex = 0;
        float lastTime = 0;
        bool bPlay = false;

        Image curImg;
        Sprite curSprite;

        public bool loop = true;
        List<Sprite> spriteList = new List<Sprite>();

        public UIImageAnimation(Image img, string name)
        {
            curImg = img;

            // Frame numbers start at 1 and follow "000", so name "a" looks up "a0001", "a0002" and
            // so on. The first missing sprite ends the search.
            int i = 1;
            while (true)
            {
                curSprite = USpriteMgr.Instance.GetSprite(faceAtlasName, name + "000" + i);
                if (curSprite == null)
                    break;
                spriteList.Add(curSprite);
                ++i;
            }

            // Shows the first frame only when at least one frame was found.
            if (spriteList.Count > 0)
                curImg.sprite = spriteList[0];
            curImg.material = USpriteMgr.Instance.GetMat("Icon_FaceIcon");

            // i passes 1 only when a sprite was added, so an empty animation never plays and
            // Update never indexes the empty list.
            if (i > 1)
            {
                Play();
            }
        }

        void Play()
        {
            bPlay = true;
        }

        public void Update()
        {
            if (bPlay)
            {
                float curTime = TimeHelper.curRealtime;
                // lastTime starts at 0, so the first Update usually jumps straight to the second
                // frame.
                if (curTime > lastTime + FPS_TIME)
                {
                    lastTime = curTime;
                    curIndex += 1;
                    // With 3 frames the index goes 1, 2, then 3 wraps to 0; the first frame is
                    // still shown.
                    if (curIndex >= spriteList.Count)
                    {
                        curIndex = 0;
                        bPlay = loop;
                    }

                    curSprite = spriteList[curIndex];
                    curImg.sprite = spriteList[curIndex];
                }

            }
        }

    }
}
