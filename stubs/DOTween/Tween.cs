// Stand-in for DOTween's tweens: a tween, a tweener of one value and a sequence of tweens.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        /// A name or object the caller tags the tween with.
        public object id;
        internal float duration;
        internal float position;
        internal bool active = true;
        internal bool isPlaying = true;
        internal bool isBackwards;
        internal bool isComplete;
        internal bool autoKill = true;
        internal bool started;
        internal Sequence sequenceParent;
        internal TweenCallback onComplete;

        /// Reads the start values: once, when the tween first moves.
        internal abstract void Startup();

        /// Sets the target to its value at this many seconds into the tween.
        internal abstract void Render(float time);

        internal void Goto(float time)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            position = Mathf.Clamp(time, 0f, duration);
            Render(position);
        }

        /// Moves a playing tween on by dt seconds; at the end it completes, and dies unless kept.
        internal void Step(float dt)
        {
            if (!active || !isPlaying)
            {
                return;
            }
            if (isBackwards)
            {
                Goto(position - dt);
                if (position <= 0f)
                {
                    isPlaying = false;
                }
                return;
            }
            Goto(position + dt);
            if (position >= duration)
            {
                Complete();
                if (autoKill)
                {
                    active = false;
                }
            }
        }

        internal void Complete()
        {
            if (position < duration || !started)
            {
                Goto(duration);
            }
            isPlaying = false;
            if (!isComplete)
            {
                isComplete = true;
                if (onComplete != null)
                {
                    onComplete();
                }
            }
        }
    }

    /// A tween of one value from its start (read when it starts) to its end, eased out.
    public class Tweener : Tween
    {
        readonly Action m_Startup;
        readonly Action<float> m_Apply;

        internal Tweener(float duration, Action startup, Action<float> apply)
        {
            this.duration = Mathf.Max(0f, duration);
            m_Startup = startup;
            m_Apply = apply;
        }

        internal override void Startup()
        {
            m_Startup();
        }

        internal override void Render(float time)
        {
            // The library's default ease: quadratic out.
            float t = duration > 0f ? time / duration : 1f;
            m_Apply(t * (2f - t));
        }
    }

    /// Tweens played one after another as one tween.
    public sealed class Sequence : Tween
    {
        readonly List<Tween> m_Tweens = new List<Tween>();
        readonly List<float> m_Starts = new List<float>();

        internal override void Startup()
        {
        }

        internal override void Render(float time)
        {
            for (int i = 0; i < m_Tweens.Count; i++)
            {
                Tween t = m_Tweens[i];
                if (time < m_Starts[i] && !t.started)
                {
                    continue;
                }
                t.Goto(time - m_Starts[i]);
                if (t.position >= t.duration && !t.isComplete)
                {
                    t.Complete();
                }
                else if (t.position < t.duration)
                {
                    t.isComplete = false;
                }
            }
        }

        internal void Add(Tween t)
        {
            if (t == null || !t.active || t.sequenceParent != null)
            {
                return;
            }
            t.sequenceParent = this;
            t.isPlaying = false;
            m_Starts.Add(duration);
            m_Tweens.Add(t);
            duration += t.duration;
        }
    }
}
