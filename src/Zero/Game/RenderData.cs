/*
 * Carries the model, material and animation paths plus a callback taking a 64-bit value;
 * BaseRender keeps it as its load data.
 */
using System;

namespace Zero.Game
{
    public class RenderData
    {
        public string ModelPath;
        public string MatPath;
        public string AnimPath;
        public Action<UInt64> ModelCallBack;
    }
}
