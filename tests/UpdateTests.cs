/*
 * Tests for the update system's version lists and for zip extraction. VersionListTests points the
 * persistent and streaming paths and the update URL at a fresh temp folder in its constructor.
 * Each test writes the server's list under that folder, optionally seeds a local list, then runs
 * GameVersionMgr's Init coroutine and pumps frames until it finishes before querying what needs
 * fetching. Dispose puts back only the update URL and deletes the folder. ZipExtractTests builds
 * archives in memory and extracts them into its own temp root.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Game.Extensions;
using Game.UpdateSys;
using Ionic.Zip;
using Plugins;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// The version lists: the local list on disk against the server's list, as GameVersionMgr reads,
    /// compares, marks and writes them back.
    public class VersionListTests : SceneTest, IDisposable
    {
        /// <summary>
        /// A GUID per test instance keeps parallel or repeated runs apart; Dispose removes the
        /// whole tree recursively.
        /// </summary>
        private readonly string _root = Path.Combine(Path.GetTempPath(), "own5_ver_" + Guid.NewGuid().ToString("N"));
        private readonly string _updateUrl = Global.urlList.updateUrl;

        public VersionListTests()
        {
            Application.persistentDataPath = Path.Combine(_root, "persistent");
            Application.streamingAssetsPath = Path.Combine(_root, "StreamingAssets");
            // A file URL makes the manager fetch the server list from disk; WriteServerList writes
            // under this same server folder.
            Global.urlList.updateUrl = "file://" + Path.Combine(_root, "server");
            GameVersionMgr.instance.isCheckVersion = true;
        }

        /// <summary>
        /// Only the update URL is restored; the Application paths and isCheckVersion keep the
        /// values the constructor set.
        /// </summary>
        public void Dispose()
        {
            Global.urlList.updateUrl = _updateUrl;
            if (Directory.Exists(_root))
            {
                Directory.Delete(_root, true);
            }
        }

        private string LocalFile
        {
            get { return FileUtils.resRoot + "/" + DriverCommPaths.GameVersionFilePath_local; }
        }

        private void WriteServerList(string content)
        {
            // The server copy lands at _root/server/<GameVersionFilePath>/GameVersion.txt, the URL
            // root plus the relative path.
            string dir = Path.Combine(_root, "server", DriverCommPaths.GameVersionFilePath);
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "GameVersion.txt"), content);
        }

        private void InitVersions()
        {
            // Init is a coroutine, so a wrapper flips this flag when it ends; the assert fails if
            // five seconds of frames pass first.
            bool done = false;
            CoroutineMgr.instance.StartCorountine(Run(GameVersionMgr.instance.Init(), () => done = true));
            Assert.True(PlayerLoop.RunUntil(() => done, 5));
        }

        private static IEnumerator Run(IEnumerator routine, Action onDone)
        {
            // Yielding the started coroutine waits for it to finish, so onDone runs only after
            // Init has completed.
            yield return CoroutineMgr.instance.StartCorountine(routine);
            onDone();
        }

        /// <summary>
        /// Projects entries to their paths so assertions compare plain string sequences.
        /// </summary>
        private static List<string> Paths<T>(List<T> entries, Func<T, string> path)
        {
            return entries.ConvertAll(e => path(e));
        }

        [Fact]
        public void CollectsWhatDiffersMarksItAndReadsTheWrittenListBack()
        {
            // The server list is at major 7, with two files and packages for majors 5 and 6. It
            // uses CRLF endings while the local list uses LF, so both are read.
            WriteServerList("#version,7,0,0\r\nLua/a.lua,aaa,10,1\r\nLua/b.lua,bbb,20,1\r\n"
                + "#updatePackage_5_001.zip,ppp,300,0\r\n#updatePackage_6_001.zip,qqq,400,0\r\n");
            // Local list at major 5 with the version line last: a.lua differs from the server only
            // in the case of its hash, and b.lua has a different hash.
            FileUtils.CreateOrWriteTxtFile(LocalFile, "Lua/a.lua,AAA,10,1\nLua/b.lua,old,20,1\n#version,5,0,0\n"
                + "#updatePackage_5_001.zip,old,300,0\n");
            InitVersions();

            // Only packages of the local major version count; a file's MD5 compares without case.
            List<GameUpdatePkgVerEntry> pkgs;
            int pkgSize, pkgTotal;
            GameVersionMgr.instance.CollectUpdatePkgs(out pkgs, out pkgSize, out pkgTotal);
            // Only the major-5 package is collected because the local major is 5; the size and
            // total are both its 300 bytes.
            Assert.Equal(new[] { "updatePackage_5_001.zip" }, Paths(pkgs, p => p.filePath));
            Assert.Equal(300, pkgSize);
            Assert.Equal(300, pkgTotal);
            List<GameResVerEntry> files;
            int fileSize;
            GameVersionMgr.instance.CollectNeedToUpdateGameReses(out files, out fileSize);
            // a.lua's "AAA" matches "aaa" ignoring case, leaving b.lua, whose byte size 20 is the
            // whole fileSize.
            Assert.Equal(new[] { "Lua/b.lua" }, Paths(files, f => f.filePath));
            Assert.Equal(20, fileSize);

            // Marking stores the server's version for an entry, as the read-back below shows (bbb
            // and ppp), so both collections come back empty.
            GameVersionMgr.instance.MarkUpdated("Lua/b.lua");
            GameVersionMgr.instance.MarkPkgUpdated("updatePackage_5_001.zip");
            GameVersionMgr.instance.CollectNeedToUpdateGameReses(out files, out fileSize);
            Assert.Empty(files);
            GameVersionMgr.instance.CollectUpdatePkgs(out pkgs, out pkgSize, out pkgTotal);
            Assert.Empty(pkgs);

            // The written list reads back whole: major version, files and packages.
            GameMajorVersion major;
            Dictionary<string, GameResVerEntry> res;
            Dictionary<string, GameUpdatePkgVerEntry> pkgDict;
            GameVersionEntryUtils.LoadVersionsInfoFromStr(File.ReadAllText(LocalFile), out major, out res, out pkgDict);
            Assert.Equal("5", major.version);
            Assert.Equal("bbb", res["Lua/b.lua"].version);
            Assert.Equal(20, res["Lua/b.lua"].byteSize);
            Assert.Equal("ppp", pkgDict["updatePackage_5_001.zip"].version);

            // A new major version drops the package records; the next start reads that list and
            // finds nothing to fetch.
            GameVersionMgr.instance.UpdateMajorVersion();
            InitVersions();
            GameVersionMgr.instance.CollectUpdatePkgs(out pkgs, out pkgSize, out pkgTotal);
            Assert.Empty(pkgs);
            GameVersionMgr.instance.CollectNeedToUpdateGameReses(out files, out fileSize);
            Assert.Empty(files);
            GameVersionEntryUtils.LoadVersionsInfoFromStr(File.ReadAllText(LocalFile), out major, out res, out pkgDict);
            Assert.Equal("7", major.version);
            Assert.Empty(pkgDict);
        }

        [Fact]
        public void WithoutALocalListEveryServerFileIsNeeded()
        {
            // No local list is written, and the fresh root holds none, so both server files are
            // needed: 10 + 20 = 30 bytes.
            WriteServerList("#version,3,0,0\nLua/a.lua,aaa,10,1\nLua/b.lua,bbb,20,1\n");
            InitVersions();

            List<GameResVerEntry> files;
            int fileSize;
            GameVersionMgr.instance.CollectNeedToUpdateGameReses(out files, out fileSize);
            Assert.Equal(30, fileSize);
            Assert.True(GameVersionMgr.instance.IsNeedToUpdate("Lua/a.lua"));
            // A file the server doesn't list is never reported.
            Assert.False(GameVersionMgr.instance.IsNeedToUpdate("Lua/unknown.lua"));
        }

        [Fact]
        public void MalformedLinesAreSkippedAndABadVersionLineLosesTheMajor()
        {
            GameMajorVersion major;
            Dictionary<string, GameResVerEntry> res;
            Dictionary<string, GameUpdatePkgVerEntry> pkgs;
            // A valid line, a line without commas, a line whose size "x" isn't a number, and a
            // package line with three fields instead of four; only a.lua survives. With no version
            // line, major still comes back, its version "???".
            GameVersionEntryUtils.LoadVersionsInfoFromStr("Lua/a.lua,aaa,10,1\nnocomma\nLua/c.lua,ccc,x,1\n#pkg.zip,p,1\n",
                out major, out res, out pkgs);
            Assert.Equal(new[] { "Lua/a.lua" }, res.Keys);
            Assert.Empty(pkgs);
            Assert.Equal("???", major.version);

            // A version line with three fields instead of four yields a null major.
            GameVersionEntryUtils.LoadVersionsInfoFromStr("#version,1,0\n", out major, out res, out pkgs);
            Assert.Null(major);
        }
    }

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

        static byte[] ZipBytes(params string[] names)
        {
            // Each entry holds "content of " plus its name, so a test can tell which entry landed
            // where.
            MemoryStream ms = new MemoryStream();
            using (ZipFile zip = new ZipFile())
            {
                foreach (string name in names)
                {
                    zip.AddEntry(name, Encoding.UTF8.GetBytes("content of " + name));
                }
                zip.Save(ms);
            }
            return ms.ToArray();
        }

        static ZipFile Zip(params string[] names)
        {
            // Reading the saved bytes back gives a real parsed archive rather than the in-memory
            // builder.
            return ZipFile.Read(new MemoryStream(ZipBytes(names)));
        }

        [Fact]
        public void ExtractAllExWritesEveryEntryButTheIgnoredAndReportsProgress()
        {
            string target = Path.Combine(m_Root, "res");
            List<float> progress = new List<float>();
            using (ZipFile zip = Zip("a.txt", "lua/b.lua", "skip.txt"))
            {
                // The ignore dictionary is keyed by entry name with true meaning skip. Progress
                // goes to the list and must end at 1 after at least three reports.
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
            // "../escaped.txt" would resolve to m_Root itself; the test checks it isn't there
            // while ok.txt is extracted.
            using (ZipFile zip = Zip("../escaped.txt", "ok.txt"))
            {
                zip.ExtractAllEx(target);
            }
            Assert.True(File.Exists(Path.Combine(target, "ok.txt")));
            Assert.False(File.Exists(Path.Combine(m_Root, "escaped.txt")));
        }

        [Fact]
        public void ExtractAllExFailsOnADamagedEntry()
        {
            byte[] bytes = ZipBytes("a.txt");
            // The entry's data follows its 30-byte header, its name and its extra field.
            bytes[30 + bytes[26] + bytes[28] + (bytes[29] << 8)] ^= 0xFF;
            using (ZipFile damaged = ZipFile.Read(new MemoryStream(bytes)))
            {
                Assert.ThrowsAny<Exception>(() => damaged.ExtractAllEx(Path.Combine(m_Root, "res")));
            }
        }
    }
}
