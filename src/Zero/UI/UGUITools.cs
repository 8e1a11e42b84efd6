/*
 * Static helpers for UGUI objects: a shared sound player, child creation that resets transforms
 * and copies the parent's layer, recursive searches by name or path, type lookup by full name for
 * adding or fetching components, and small files under persistentDataPath. AddChild, AddSprite and
 * the string-typed component lookups build on Attach, FindByName and GetTypeByFirstpass. The only
 * state kept is soundVolume and the lazily created AudioSource.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DG.Tweening;
using DG.Tweening.Core;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Zero.UI
{
    /// <summary>
    /// UGUI 工具: 查找子物体与组件, 加子物体, 设置层, 播放界面音效, 本地存取
    /// </summary>
    public static class UGUITools
    {
        // 界面音效音量
        public static float soundVolume = 1f;

        /// <summary>
        /// Created on the first sound that is actually played. Every later call reuses it and
        /// overwrites its pitch.
        /// </summary>
        private static AudioSource _audioSource;

        // 能否读写本地文件
        public static bool fileAccess
        {
            // This only checks that Unity reports a persistent data path; it does not test whether
            // writing succeeds.
            get { return !string.IsNullOrEmpty(Application.persistentDataPath); }
        }

        public static string clipboard
        {
            get { return GUIUtility.systemCopyBuffer; }
            set { GUIUtility.systemCopyBuffer = value; }
        }

        public static AudioSource PlaySound(AudioClip clip)
        {
            return PlaySound(clip, 1f, 1f);
        }

        public static AudioSource PlaySound(AudioClip clip, float volume)
        {
            return PlaySound(clip, volume, 1f);
        }

        public static AudioSource PlaySound(AudioClip clip, float volume, float pitch)
        {
            // The global volume scales the request first. For example, soundVolume 0.5 and volume
            // 0.015 give 0.0075, which the check below drops.
            volume *= soundVolume;
            if (clip == null || volume <= 0.01f)
            {
                // A null clip or a near-silent volume returns null without creating the audio
                // object.
                return null;
            }
            if (_audioSource == null)
            {
                GameObject go = new GameObject("UGUITools.Sound");
                // Kept across scene loads, so UI sounds survive a scene change.
                Object.DontDestroyOnLoad(go);
                _audioSource = go.AddComponent<AudioSource>();
            }
            _audioSource.pitch = pitch;
            _audioSource.PlayOneShot(clip, volume);
            // This is the shared source, so changes a caller makes to it affect every later sound.
            return _audioSource;
        }

        public static bool GetActive(Behaviour mb)
        {
            // A null component gives false. Otherwise the component must be enabled and its object
            // active in the hierarchy, including all parents.
            return mb != null && mb.enabled && mb.gameObject.activeInHierarchy;
        }

        public static string GetTypeName(Object obj)
        {
            return obj == null ? "Null" : obj.GetType().Name;
        }

        public static GameObject AddChild(GameObject parent)
        {
            // The new object starts at scene root. With a null parent it stays there with its
            // default transform.
            GameObject go = new GameObject();
            Attach(parent, go);
            return go;
        }

        // undo 只在编辑器中有意义
        public static GameObject AddChild(GameObject parent, bool undo)
        {
            return AddChild(parent);
        }

        public static GameObject AddChild(GameObject parent, GameObject prefab)
        {
            GameObject go = Object.Instantiate(prefab) as GameObject;
            // Instantiate appends "(Clone)" to the name, so the prefab's name is put back.
            go.name = prefab.name;
            Attach(parent, go);
            return go;
        }

        private static void Attach(GameObject parent, GameObject go)
        {
            // With no parent the object is left unparented and its layer is unchanged.
            if (parent == null)
            {
                return;
            }
            Transform t = go.transform;
            // Local values are then reset so the child sits exactly at the parent's origin. The
            // whole subtree then takes the parent's layer.
            t.SetParent(parent.transform, false);
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            SetLayer(go, parent.layer);
        }

        // 在同一父物体下复制一份
        public static GameObject SimpleClone(GameObject go)
        {
            // Instantiate without a parent leaves the clone at scene root. Reparenting with
            // worldPositionStays false keeps its values as local ones, so the original's local
            // position, rotation and scale are copied afterwards to put the clone where the
            // original sits.
            GameObject clone = Object.Instantiate(go) as GameObject;
            clone.name = go.name;
            clone.transform.SetParent(go.transform.parent, false);
            clone.transform.localPosition = go.transform.localPosition;
            clone.transform.localRotation = go.transform.localRotation;
            clone.transform.localScale = go.transform.localScale;
            return clone;
        }

        // 设置所有子孙物体的层 (不含 t 自身)
        public static void SetChildLayer(Transform t, int layer)
        {
            for (int i = 0; i < t.childCount; i++)
            {
                Transform child = t.GetChild(i);
                child.gameObject.layer = layer;
                SetChildLayer(child, layer);
            }
        }

        public static Image AddSprite(GameObject go, Sprite sprite, Material mat)
        {
            GameObject child = AddChild(go);
            // A null sprite still produces a child named "Sprite" holding an empty Image.
            child.name = sprite != null ? sprite.name : "Sprite";
            Image image = child.AddComponent<Image>();
            image.sprite = sprite;
            image.material = mat;
            return image;
        }

        public static GameObject GetRoot(GameObject go)
        {
            Transform t = go.transform;
            // Returns go itself when it has no parent.
            while (t.parent != null)
            {
                t = t.parent;
            }
            return t.gameObject;
        }

        public static Component AddMissingComponent(GameObject go, string typeName)
        {
            // The type is resolved by full name; an unknown name returns null and adds nothing.
            Type type = GetTypeByFirstpass(typeName);
            if (type == null)
            {
                return null;
            }
            Component comp = go.GetComponent(type);
            // A component is added only when missing, so repeated calls leave a single instance.
            if (comp == null)
            {
                comp = go.AddComponent(type);
            }
            return comp;
        }

        // 按全名找类型: 先找游戏程序集, 再找其它已加载的程序集
        public static Type GetTypeByFirstpass(string typeName)
        {
            // Assembly.GetType needs the namespace-qualified name: "UnityEngine.UI.Image" is found
            // in whichever loaded assembly holds it, while plain "Image" returns null. The first
            // assembly that matches wins.
            Type type = typeof(UGUITools).Assembly.GetType(typeName);
            if (type != null)
            {
                return type;
            }
            foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = asm.GetType(typeName);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }

        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            GameObject go = obj as GameObject;
            // Object.Destroy takes effect at the end of the frame. Detaching now removes the
            // object from its parent's children, and so from childCount and layout, immediately.
            if (go != null)
            {
                go.transform.SetParent(null);
            }
            Object.Destroy(obj);
        }

        public static void DestroyImmediate(Object obj)
        {
            if (obj != null)
            {
                // This destroys at once and without detaching first, unlike Destroy above.
                Object.DestroyImmediate(obj);
            }
        }

        public static void SetRectTransSize(GameObject go, int width, int height)
        {
            RectTransform rt = go.GetComponent<RectTransform>();
            if (rt != null)
            {
                // sizeDelta equals the real size only when the anchors meet at one point; with
                // stretched anchors it is added to the anchored area.
                rt.sizeDelta = new Vector2(width, height);
            }
        }

        // 今天星期几 (星期日为 0)
        public static int GetDayOfWeek()
        {
            // Uses the device's local clock.
            return (int)DateTime.Now.DayOfWeek;
        }

        public static bool IsChild(Transform parent, Transform child)
        {
            if (parent == null || child == null)
            {
                return false;
            }
            // The walk goes up from child, so a transform counts as its own child: IsChild(t, t)
            // is true.
            while (child != null)
            {
                if (child == parent)
                {
                    return true;
                }
                child = child.parent;
            }
            return false;
        }

        // 设置物体及其所有子孙的层
        public static void SetLayer(GameObject go, int layer)
        {
            go.layer = layer;
            SetChildLayer(go.transform, layer);
        }

        // 同 SetLayer, 但层为 ignoreLayer 的物体不改
        public static void SetLayerWithIgnore(GameObject go, int layer, int ignoreLayer)
        {
            // Only objects already on ignoreLayer are skipped. Their children are still visited
            // and changed unless they too are on ignoreLayer.
            if (go.layer != ignoreLayer)
            {
                go.layer = layer;
            }
            for (int i = 0; i < go.transform.childCount; i++)
            {
                SetLayerWithIgnore(go.transform.GetChild(i).gameObject, layer, ignoreLayer);
            }
        }

        public static Vector3 Round(Vector3 v)
        {
            // Mathf.Round sends halves to the even number: 2.5 becomes 2 and 3.5 becomes 4.
            return new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
        }

        // 存到本地可写目录下
        public static bool Save(string fileName, byte[] bytes)
        {
            if (!fileAccess)
            {
                return false;
            }
            // Path.Combine returns fileName unchanged when it is absolute, so a rooted name
            // escapes persistentDataPath. The result comes from FileUtils.CreateBinFile.
            return FileUtils.CreateBinFile(Path.Combine(Application.persistentDataPath, fileName), bytes);
        }

        public static byte[] Load(string fileName)
        {
            string path = Path.Combine(Application.persistentDataPath, fileName);
            // Missing access or a missing file returns null. Read errors on an existing file are
            // thrown by File.ReadAllBytes.
            if (!fileAccess || !File.Exists(path))
            {
                return null;
            }
            return File.ReadAllBytes(path);
        }

        // 预乘 alpha
        public static Color ApplyPMA(Color c)
        {
            // Opaque colours pass unchanged. For example, (1, 0.5, 0, 0.5) becomes (0.5, 0.25, 0,
            // 0.5).
            if (c.a != 1f)
            {
                c.r *= c.a;
                c.g *= c.a;
                c.b *= c.a;
            }
            return c;
        }

        // 在子孙中按名字找 (含未激活的), 深度优先
        public static GameObject GetChildByName(string name, GameObject go)
        {
            // go itself is never compared, only its descendants.
            Transform t = FindByName(name, go.transform);
            return t != null ? t.gameObject : null;
        }

        private static Transform FindByName(string name, Transform parent)
        {
            // Each child's subtree is searched before its next sibling, so a matching grandchild
            // under the first child is returned ahead of a matching second child.
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                if (child.name == name)
                {
                    return child;
                }
                Transform found = FindByName(name, child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // 把名为 name 的子孙 (含未激活的) 加进 list
        public static List<Transform> GetInactiveChild(string name, Transform parent, List<Transform> list)
        {
            // Passing the same list across calls accumulates matches; a null list starts a new
            // one. Matches are added in preorder.
            if (list == null)
            {
                list = new List<Transform>();
            }
            for (int i = 0; i < parent.childCount; i++)
            {
                Transform child = parent.GetChild(i);
                if (child.name == name)
                {
                    list.Add(child);
                }
                GetInactiveChild(name, child, list);
            }
            return list;
        }

        // 名为 childName 的子孙上, 类型名为 typeName 的组件
        public static Component GetComponent(string childName, string typeName, GameObject go)
        {
            GameObject child = GetChildByName(childName, go);
            Type type = GetTypeByFirstpass(typeName);
            // Both the named child and the type must resolve, otherwise the result is null.
            if (child == null || type == null)
            {
                return null;
            }
            return child.GetComponent(type);
        }

        // 方法的全名: 类型名.方法名
        public static string GetFuncName(object obj, string funcName)
        {
            // FullName includes the namespace, and nested types use "+". A null obj gives funcName
            // alone.
            return obj == null ? funcName : obj.GetType().FullName + "." + funcName;
        }

        // root 下路径为 path 的物体上, 类型全名为 typeName 的组件
        public static Component FindInChild(string typeName, GameObject root, string path)
        {
            GameObject go = FindChild(root, path);
            Type type = GetTypeByFirstpass(typeName);
            if (go == null || type == null)
            {
                return null;
            }
            return go.GetComponent(type);
        }

        public static T FindInChild<T>(GameObject root, string path) where T : Component
        {
            GameObject go = FindChild(root, path);
            return go != null ? go.GetComponent<T>() : null;
        }

        public static GameObject FindChild(GameObject root, string path)
        {
            if (root == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(path))
            {
                return root;
            }
            // The path is relative to root, with "/" between levels, e.g. "Panel/Button". An empty
            // path returns root itself.
            Transform t = root.transform.Find(path);
            return t != null ? t.gameObject : null;
        }

        // 重新开关一次, 让纵向布局重新排列
        public static void UpdateVerticalLayeroutGroup(GameObject go)
        {
            VerticalLayoutGroup group = go.GetComponent<VerticalLayoutGroup>();
            if (group != null)
            {
                group.enabled = false;
                group.enabled = true;
            }
        }

        // 把一个 double 值在 duration 秒内补间到 endValue
        public static void To(DOGetter<double> getter, DOSetter<double> setter, double endValue, double duration)
        {
            // The tween runs in float, so values lose precision: a double 123456789 reaches the
            // setter as 123456792. endValue and duration are narrowed the same way.
            DOTween.To(new DOGetter<float>(() => (float)getter()), new DOSetter<float>(x => setter(x)), (float)endValue, (float)duration);
        }
    }
}
