using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Game.Extensions;
using Ionic.Zip;
using Xunit;

namespace Tests
{
    /// Update packages: DotNetZipExtensions unpacks a zip into a folder, and nothing outside it.
    public class ZipExtractTests : IDisposable
    {
        readonly string m_Root = Path.Combine(Path.GetTempPath(), "zip-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(m_Root))
            {
                Directory.Delete(m_Root, true);
            }
        }

        static ZipFile Zip(params string[] names)
        {
            MemoryStream ms = new MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                foreach (string name in names)
                {
                    zip.AddEntry(name, Encoding.UTF8.GetBytes("content of " + name));
                }
                zip.Save(ms);
            }
            ms.Position = 0;
            return ZipFile.Read(ms);
        }

        [Fact]
        public void ExtractAllExWritesEveryEntryButTheIgnoredAndReportsProgress()
        {
            string target = Path.Combine(m_Root, "res");
            List<float> progress = new List<float>();
            using (ZipFile zip = Zip("a.txt", "lua/b.lua", "skip.txt"))
            {
                zip.ExtractAllEx(target, progress.Add, new Dictionary<string, bool> { { "skip.txt", true } });
            }
            Assert.Equal("content of a.txt", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.Equal("content of lua/b.lua", File.ReadAllText(Path.Combine(target, "lua", "b.lua")));
            Assert.False(File.Exists(Path.Combine(target, "skip.txt")));
            Assert.Equal(1f, progress[progress.Count - 1]);
            Assert.True(progress.Count >= 3);
        }

        [Fact]
        public void ExtractAllExSkipsAnEntryThatEscapesTheFolder()
        {
            string target = Path.Combine(m_Root, "res");
            using (ZipFile zip = Zip("../escaped.txt", "ok.txt"))
            {
                zip.ExtractAllEx(target);
            }
            Assert.True(File.Exists(Path.Combine(target, "ok.txt")));
            Assert.False(File.Exists(Path.Combine(m_Root, "escaped.txt")));
        }
    }
}
