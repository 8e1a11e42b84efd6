// Stand-in for Unity's drawing, camera, light, sound and animation components: values set are kept and read back.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class MeshFilter : Component
    {
        public Mesh sharedMesh { get; set; }
    }

    public class Renderer : Component
    {
        Material[] m_Materials = new Material[0];
        [NonSerialized] bool m_Instanced;

        /// The world box of the object's mesh (a unit cube without one).
        public Bounds bounds
        {
            get
            {
                MeshFilter f = GetComponent<MeshFilter>();
                Bounds local = f != null && f.sharedMesh != null ? f.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
                return Geometry.WorldBounds(transform, local.center, local.size);
            }
        }

        public Material sharedMaterial
        {
            get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
            set { m_Materials = new[] { value }; }
        }

        /// Reading material(s) gives the renderer its own copies of the shared materials, once.
        public Material material
        {
            get { return Own().Length > 0 ? m_Materials[0] : null; }
            set
            {
                m_Materials = new[] { value };
                m_Instanced = true;
            }
        }
        public Material[] materials
        {
            get { return (Material[])Own().Clone(); }
            set
            {
                m_Materials = (Material[])value.Clone();
                m_Instanced = true;
            }
        }

        Material[] Own()
        {
            if (!m_Instanced)
            {
                for (int i = 0; i < m_Materials.Length; i++)
                {
                    if (m_Materials[i] != null) m_Materials[i] = (Material)Instantiate(m_Materials[i]);
                }
                m_Instanced = true;
            }
            return m_Materials;
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public enum CameraClearFlags
    {
        Skybox = 1,
        Color = 2,
        SolidColor = 2,
        Depth = 3,
        Nothing = 4
    }

    public sealed class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public bool orthographic { get; set; }
        public float orthographicSize { get; set; } = 5f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderTexture targetTexture { get; set; }

        /// The first enabled camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera"))
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled) return c;
                }
                return null;
            }
        }

        /// <summary>
        /// Aspect and the pixel sizes in ViewDir and WorldToScreenPoint come from Screen even when
        /// targetTexture is set, while Unity uses the target texture's size then.
        /// </summary>
        static float Aspect { get { return (float)Screen.width / Screen.height; } }

        /// A screen point (pixels, origin bottom left) as a view direction in camera space, at depth 1.
        Vector3 ViewDir(Vector3 p)
        {
            float nx = p.x / Screen.width * 2f - 1f, ny = p.y / Screen.height * 2f - 1f;
            if (orthographic) return new Vector3(nx * orthographicSize * Aspect, ny * orthographicSize, 1f);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            return new Vector3(nx * h * Aspect, ny * h, 1f);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 v = ViewDir(position);
            Transform t = transform;
            if (orthographic) return new Ray(t.TransformPoint(new Vector3(v.x, v.y, 0f)), t.forward);
            // A perspective ray starts at the camera's own position, while Unity starts it on the
            // near clip plane, so a collider between the camera and that plane can be hit here and
            // not in Unity.
            return new Ray(t.position, t.TransformDirection(v));
        }

        /// A world point as screen pixels; z is the distance along the view.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Transform t = transform;
            Vector3 c = Quaternion.Inverse(t.rotation) * (position - t.position);
            float sx, sy;
            if (orthographic)
            {
                sx = c.x / (orthographicSize * Aspect);
                sy = c.y / orthographicSize;
            }
            else
            {
                float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                sx = c.z != 0f ? c.x / (c.z * h * Aspect) : 0f;
                sy = c.z != 0f ? c.y / (c.z * h) : 0f;
            }
            return new Vector3((sx + 1f) * 0.5f * Screen.width, (sy + 1f) * 0.5f * Screen.height, c.z);
        }
    }

    public sealed class Light : Behaviour
    {
    }

    public enum AudioRolloffMode
    {
        Linear = 1
    }

    /// Plays nothing; a clip "plays" for its length of loop time. A position set while stopped or
    /// paused is where Play starts.
    public sealed class AudioSource : Behaviour
    {
        float m_StartTime = -1f;
        float m_Position;
        bool m_Paused;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; }

        bool running { get { return m_StartTime >= 0f && !m_Paused; } }

        public float time
        {
            // Playing time follows Time.time, so it ignores pitch and, when looping, keeps growing
            // past clip.length, while Unity's playback position moves with pitch and stays within
            // the clip.
            get { return running ? Time.time - m_StartTime : m_Position; }
            set
            {
                if (running) m_StartTime = Time.time - value;
                else m_Position = value;
            }
        }
        public bool isPlaying
        {
            get { return running && clip != null && (loop || time < clip.length); }
        }

        public void Play()
        {
            m_StartTime = Time.time - (running ? 0f : m_Position);
            m_Paused = false;
        }
        /// A one-shot sound plays beside the clip; nothing is heard, so nothing is kept.
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Pause()
        {
            if (!running) return;
            m_Position = time;
            m_Paused = true;
        }
        public void Stop()
        {
            m_StartTime = -1f;
            m_Position = 0f;
            m_Paused = false;
        }
    }

    public sealed class AudioListener : Behaviour
    {
    }

    public enum AnimatorCullingMode
    {
        AlwaysAnimate = 0
    }

    public struct AnimatorStateInfo
    {
        internal int m_Hash;

        public int nameHash { get { return m_Hash; } }
        public bool IsName(string name) { return Animator.StringToHash(name) == m_Hash; }
    }

    /// Keeps its parameters and the state last played; nothing animates.
    public class Animator : Behaviour
    {
        readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
        AnimatorStateInfo m_State;

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }

        /// The same name always gives the same id (FNV-1a).
        public static int StringToHash(string name)
        {
            uint h = 2166136261u;
            foreach (char c in name) h = (h ^ c) * 16777619u;
            return (int)h;
        }

        T Get<T>(int id)
        {
            object v;
            return m_Params.TryGetValue(id, out v) ? (T)v : default(T);
        }

        public void SetFloat(string name, float value) { m_Params[StringToHash(name)] = value; }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public void SetInteger(string name, int value) { m_Params[StringToHash(name)] = value; }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public void SetBool(string name, bool value) { m_Params[StringToHash(name)] = value; }

        /// <summary>
        /// layer and normalizedTime are ignored here: one state serves every layer, and
        /// GetCurrentAnimatorStateInfo returns it whatever layerIndex is asked, while Unity keeps a
        /// state for each layer.
        /// </summary>
        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            m_State.m_Hash = stateNameHash;
        }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return m_State; }
        /// <summary>
        /// Always false here, as nothing blends between states.
        /// </summary>
        public bool IsInTransition(int layerIndex) { return false; }
    }

    public sealed class Animation : Behaviour
    {
    }

    /// Emits nothing. It plays from creation (play on awake) and is alive while it loops or
    /// until its duration has passed.
    public sealed class ParticleSystem : Component
    {
        [NonSerialized] float m_Start = Time.time;

        public bool enableEmission { get; set; } = true;
        public bool loop { get; set; } = true;
        public float duration { get; set; } = 5f;
        public bool isPlaying { get { return m_Start >= 0f && (loop || Time.time - m_Start < duration); } }

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren)) ps.m_Start = Time.time;
        }
        public bool IsAlive(bool withChildren)
        {
            foreach (ParticleSystem ps in Systems(withChildren))
            {
                if (ps.isPlaying) return true;
            }
            return false;
        }

        ParticleSystem[] Systems(bool withChildren)
        {
            return withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this };
        }
    }
}
