using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game's statics and the player loop are shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// Each test starts on an empty scene and a fresh clock.
    public abstract class SceneTest
    {
        /// The shipped streaming assets, stubs/StreamingAssets.
        protected static readonly string ShippedAssets = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/StreamingAssets"));

        protected SceneTest()
        {
            PlayerLoop.Reset();
        }
    }
}
