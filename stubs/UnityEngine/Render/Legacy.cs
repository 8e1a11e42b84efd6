// Stand-in for Unity's legacy animation and particle types and the quality, render and profiler settings: the types only.
namespace UnityEngine
{
    public enum AnimationBlendMode
    {
        Blend = 0,
        Additive = 1
    }

    public enum PlayMode
    {
        StopSameLayer = 0,
        StopAll = 4
    }

    public enum QueueMode
    {
        CompleteOthers = 0,
        PlayNow = 2
    }

    public enum BlendWeights
    {
        OneBone = 1,
        TwoBones = 2,
        FourBones = 4
    }

    public enum LightType
    {
        Spot = 0,
        Directional = 1,
        Point = 2,
        Area = 3
    }

    public class TrackedReference
    {
    }

    /// <summary>
    /// Empty here, while Unity's AnimationState carries playback members such as time, speed and
    /// weight.
    /// </summary>
    public sealed class AnimationState : TrackedReference
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public sealed class ParticleEmitter : Component
    {
    }

    public sealed class ParticleAnimator : Component
    {
    }

    public sealed class ParticleRenderer : Renderer
    {
    }

    public sealed class QualitySettings
    {
    }

    public sealed class RenderSettings
    {
    }

    public sealed class Profiler
    {
    }
}
