// Stand-in for Unity's TextAsset, AssetBundle and Resources over asset folders: a bundle is a folder "<path>.assetbundle" with one file per asset, or that folder zipped into a file of the name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        byte[] m_Bytes;

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        public byte[] bytes { get { return (byte[])m_Bytes.Clone(); } }
        public string text { get { return Decode(m_Bytes); } }
        public override string ToString() { return text; }

        /// UTF-8 text without its byte order mark.
        internal static string Decode(byte[] b)
        {
            int skip = b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(b, skip, b.Length - skip);
        }
    }

    public class AnimationClip : Object
    {
    }

    /// A folder of asset files (on disk, or the entries of a zip) read on demand; each asset is made once. Text files (.lua, .txt,
    /// .bytes, .xml, .json) are TextAssets, .prefab files GameObjects (see Prefab), images a
    /// Texture2D with its Sprite, and other files blank objects of their Unity type.
    internal sealed class AssetFolder
    {
        readonly string m_Root;
        readonly Dictionary<string, byte[]> m_Zipped;
        readonly Dictionary<string, Object[]> m_Loaded = new Dictionary<string, Object[]>(StringComparer.OrdinalIgnoreCase);

        internal AssetFolder(string root) { m_Root = root; }

        /// The entries of a zipped folder, read at once.
        internal AssetFolder(string name, byte[] zip)
        {
            m_Root = name;
            m_Zipped = new Dictionary<string, byte[]>();
            using (ZipArchive z = new ZipArchive(new MemoryStream(zip), ZipArchiveMode.Read))
            {
                foreach (ZipArchiveEntry e in z.Entries)
                {
                    if (e.Name.Length == 0) continue;
                    MemoryStream ms = new MemoryStream();
                    using (Stream s = e.Open()) s.CopyTo(ms);
                    m_Zipped[e.FullName.Replace('\\', '/')] = ms.ToArray();
                }
            }
        }

        internal string Root { get { return m_Root; } }

        /// The asset files, as paths relative to the folder with '/' separators.
        internal string[] Files()
        {
            string[] files;
            if (m_Zipped != null) files = new List<string>(m_Zipped.Keys).ToArray();
            else
            {
                if (!Directory.Exists(m_Root)) return new string[0];
                files = Directory.GetFiles(m_Root, "*", SearchOption.AllDirectories);
                for (int i = 0; i < files.Length; i++) files[i] = files[i].Substring(m_Root.Length).TrimStart('/', '\\').Replace('\\', '/');
            }
            Array.Sort(files, StringComparer.Ordinal);
            return files;
        }

        byte[] Read(string file) { return m_Zipped != null ? m_Zipped[file] : File.ReadAllBytes(Path.Combine(m_Root, file)); }

        /// The file of an asset named with or without its extension and folder, or null.
        internal string Find(string name)
        {
            name = name.Replace('\\', '/');
            foreach (string f in Files())
            {
                string noExt = f.Substring(0, f.Length - Path.GetExtension(f).Length);
                if (string.Equals(f, name, StringComparison.OrdinalIgnoreCase) || string.Equals(noExt, name, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase))
                {
                    return f;
                }
            }
            return null;
        }

        /// The objects a file makes: the asset first, then any sub-assets.
        internal Object[] Load(string file)
        {
            Object[] objs;
            if (m_Loaded.TryGetValue(file, out objs)) return objs;
            string full = Path.Combine(m_Root, file);
            byte[] bytes = Read(file);
            string name = Path.GetFileNameWithoutExtension(file);
            string ext = Path.GetExtension(file).ToLowerInvariant();
            Object main;
            switch (ext)
            {
                case ".lua":
                case ".txt":
                case ".bytes":
                case ".xml":
                case ".json":
                case ".csv":
                    main = new TextAsset(bytes);
                    break;
                case ".prefab":
                    main = Prefab.Load(TextAsset.Decode(bytes), full, this);
                    break;
                case ".png":
                case ".jpg":
                case ".tga":
                    Texture2D tex = Images.Read(bytes);
                    tex.name = name;
                    objs = new Object[] { tex, new Sprite { name = name, texture = tex, rect = new Rect(0f, 0f, tex.width, tex.height) } };
                    m_Loaded[file] = objs;
                    return objs;
                case ".mat": main = new Material((Shader)null); break;
                case ".shader": main = new Shader(); break;
                case ".ttf":
                case ".otf":
                case ".fontsettings": main = new Font(); break;
                case ".wav":
                case ".mp3":
                case ".ogg": main = new AudioClip(); break;
                case ".controller":
                case ".overridecontroller": main = new RuntimeAnimatorController(); break;
                case ".anim": main = new AnimationClip(); break;
                // Every .asset file becomes a Mesh here, and a model file (.fbx, .obj) a lone
                // Mesh; in Unity an .asset file holds whatever object was saved in it, and a
                // model's main asset is a GameObject, with its meshes as sub-assets.
                case ".asset":
                case ".mesh":
                case ".fbx":
                case ".obj": main = new Mesh(); break;
                default: main = new Object(); break;
            }
            main.name = name;
            objs = new[] { main };
            m_Loaded[file] = objs;
            return objs;
        }

        internal Object LoadAsset(string name, Type type)
        {
            string f = Find(name);
            if (f == null) return null;
            foreach (Object o in Load(f))
            {
                if (type == null || type.IsInstanceOfType(o)) return o;
            }
            return null;
        }

        internal List<Object> LoadAll(Type type)
        {
            List<Object> list = new List<Object>();
            foreach (string f in Files())
            {
                foreach (Object o in Load(f))
                {
                    if (type == null || type.IsInstanceOfType(o)) list.Add(o);
                }
            }
            return list;
        }

        internal void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects)
            {
                foreach (Object[] objs in m_Loaded.Values)
                {
                    foreach (Object o in objs) Object.DestroyImmediate(o, true);
                }
            }
            m_Loaded.Clear();
        }
    }

    /// A bundle folder "<name>.assetbundle"; its main asset is the one named like the bundle.
    public sealed class AssetBundle : Object
    {
        readonly AssetFolder m_Folder;
        bool m_Unloaded;

        internal AssetBundle(string folder)
        {
            m_Folder = new AssetFolder(folder);
            name = Path.GetFileNameWithoutExtension(folder.TrimEnd('/', '\\'));
        }

        /// A zipped bundle folder (a bundle sent as a file); the name comes from its path.
        internal AssetBundle(string path, byte[] zip)
        {
            name = Path.GetFileNameWithoutExtension(path);
            m_Folder = new AssetFolder(name, zip);
        }

        public string[] GetAllAssetNames()
        {
            string[] files = m_Folder.Files();
            // Unity gives each asset's full path as built into the bundle, lowercased and starting
            // with its project folder, such as a path under assets/; here the names are only the
            // paths within the bundle folder, lowercased.
            for (int i = 0; i < files.Length; i++) files[i] = files[i].ToLowerInvariant();
            return files;
        }

        public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
        public Object LoadAsset(string name, Type type)
        {
            if (m_Unloaded) return null;
            return m_Folder.LoadAsset(name, type);
        }

        public Object[] LoadAllAssets() { return LoadAllAssets(typeof(Object)); }
        public T[] LoadAllAssets<T>() where T : Object { return m_Unloaded ? new T[0] : m_Folder.LoadAll(typeof(T)).ConvertAll(o => (T)o).ToArray(); }
        public Object[] LoadAllAssets(Type type) { return m_Unloaded ? new Object[0] : m_Folder.LoadAll(type).ToArray(); }

        public void Unload(bool unloadAllLoadedObjects)
        {
            if (m_Unloaded) return;
            m_Folder.Unload(unloadAllLoadedObjects);
            m_Unloaded = true;
            DestroyNow();
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    /// The player's built-in resources: the folder "Resources" under Application.dataPath, in the
    /// same form as a bundle folder.
    public sealed class Resources
    {
        static AssetFolder s_Folder;

        static AssetFolder Folder
        {
            get
            {
                string root = Path.Combine(Application.dataPath, "Resources");
                if (s_Folder == null || s_Folder.Root != root) s_Folder = new AssetFolder(root);
                return s_Folder;
            }
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, Type systemTypeInstance)
        {
            string f = Folder.Find(path);
            if (f == null || !string.Equals(f.Substring(0, f.Length - Path.GetExtension(f).Length), path, StringComparison.OrdinalIgnoreCase)) return null;
            return Folder.LoadAsset(f, systemTypeInstance);
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync(string path, Type type)
        {
            // The request is already done when it is returned, with the asset loaded at once; in
            // Unity the load runs in the background and isDone becomes true on a later frame.
            return new ResourceRequest { asset = Load(path, type), isDone = true, progress = 1f };
        }

        /// <summary>
        /// Does nothing here; in Unity it frees the asset's loaded data, which is read again when
        /// the asset is next used.
        /// </summary>
        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Completes at once and unloads nothing here; in Unity it frees the assets that are no
            // longer referenced, over the following frames.
            return new AsyncOperation { isDone = true, progress = 1f };
        }
    }
}
