// Stand-in for DOTween's core (DG.Tweening.DOTween, Tween, Tweener, Sequence, TweenCallback, Ease, LoopType,
// RotateMode, LogBehaviour): a small tween runner that really interpolates as the engine's frames pass.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Linear,
        InFlash
    }

    public enum LoopType
    {
        Restart,
        Yoyo,
        Incremental
    }

    public enum RotateMode
    {
        Fast,
        FastBeyond360,
        LocalAxisAdd
    }

    public enum LogBehaviour
    {
        ErrorsOnly
    }

    public static class DOTween
    {
        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            TweenRunner.EnsureHooked();
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }
    }

    /// <summary>A tween: waits its delay, starts, then plays its cycles (loops) and completes.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float delay;
        internal float delayLeft;
        internal int loops = 1;             // -1 = infinite
        internal int loopsDone;
        internal LoopType loopType = LoopType.Restart;
        internal Ease? ease;                // null = DOTween's default curve (out-quad)
        internal bool speedBased;
        internal bool started;
        internal bool killed;
        internal TweenCallback onStart;
        internal TweenCallback onComplete;
        internal Sequence owner;

        internal Tween(object target)
        {
            this.target = target;
            TweenRunner.Add(this);
        }

        internal bool TargetGone
        {
            get { return target is UnityEngine.Object o && !o; }
        }

        /// <summary>Captures start values when the tween starts (after its delay).</summary>
        internal abstract void Startup();

        /// <summary>Plays dt of the current cycle; returns the time left over once the cycle ends, else -1.</summary>
        internal abstract float AdvanceCycle(float dt);

        internal abstract void RestartCycle();

        /// <summary>Shows the end of the current cycle (completes what a sequence still holds).</summary>
        internal abstract void JumpToEnd();

        /// <summary>Advances by dt; returns the time left over once the tween is done, else -1.</summary>
        internal float Advance(float dt)
        {
            if (killed)
            {
                return dt;
            }
            if (TargetGone)
            {
                killed = true;
                return dt;
            }
            if (delayLeft > 0)
            {
                delayLeft -= dt;
                if (delayLeft > 0)
                {
                    return -1;
                }
                dt = -delayLeft;
                delayLeft = 0;
            }
            if (!started && !Start())
            {
                return dt;
            }
            while (!killed)
            {
                float left = AdvanceCycle(dt);
                if (left < 0)
                {
                    return -1;
                }
                loopsDone++;
                if (loops >= 0 && loopsDone >= loops)
                {
                    killed = true;
                    Call(onComplete);
                    return left;
                }
                if (loops < 0 && left >= dt)
                {
                    return -1; // an endless tween of zero length: stop for this frame
                }
                RestartCycle();
                dt = left;
            }
            return dt;
        }

        private bool Start()
        {
            started = true;
            Startup();
            Call(onStart);
            return !killed;
        }

        /// <summary>Jumps to the end. Endless tweens only when forced (Kill(true)), and then without OnComplete.</summary>
        internal void Complete(bool evenEndless)
        {
            if (killed || (loops < 0 && !evenEndless))
            {
                return;
            }
            if (TargetGone)
            {
                killed = true;
                return;
            }
            delayLeft = 0;
            if (!started && !Start())
            {
                return;
            }
            if (loops >= 0)
            {
                loopsDone = Math.Max(loops - 1, 0);
            }
            JumpToEnd();
            killed = true;
            if (loops >= 0)
            {
                loopsDone = loops;
                Call(onComplete);
            }
        }

        /// <summary>Makes the tween play again from the start (a looping sequence replays its children).</summary>
        internal virtual void Rewind()
        {
            killed = false;
            started = false;
            loopsDone = 0;
            delayLeft = delay;
            RestartCycle();
        }

        internal static void Call(TweenCallback callback)
        {
            try
            {
                callback?.Invoke();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
        }

        internal static float Evaluate(Ease? ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.InFlash:
                    return t * t; // a plain ease-in curve stands in for the flash
                default:
                    return t * (2 - t); // DOTween's default: out-quad
            }
        }
    }

    /// <summary>A tween of one value: setup captures the start, apply sets the value at a fraction of start..end.</summary>
    public class Tweener : Tween
    {
        private float duration;
        private float elapsed;
        private readonly Action setup;
        private readonly Action<float> apply;
        private readonly Func<float> distance;

        internal Tweener(object target, float duration, Action setup, Action<float> apply, Func<float> distance)
            : base(target)
        {
            this.duration = duration;
            this.setup = setup;
            this.apply = apply;
            this.distance = distance;
        }

        internal override void Startup()
        {
            setup();
            if (speedBased && distance != null)
            {
                // The duration given was a speed in units per second.
                duration = duration > 0 ? distance() / duration : 0;
            }
        }

        internal override float AdvanceCycle(float dt)
        {
            elapsed += dt;
            if (elapsed >= duration - 1e-5f) // frame steps summed as floats fall a hair short
            {
                Render(1);
                return Math.Max(elapsed - duration, 0);
            }
            Render(elapsed / duration);
            return -1;
        }

        internal override void RestartCycle()
        {
            elapsed = 0;
        }

        internal override void JumpToEnd()
        {
            Render(1);
        }

        private void Render(float fraction)
        {
            bool backwards = loopType == LoopType.Yoyo && loopsDone % 2 == 1;
            float position = Evaluate(ease, backwards ? 1 - fraction : fraction);
            if (loopType == LoopType.Incremental)
            {
                position += loopsDone;
            }
            apply(position);
        }
    }

    /// <summary>Tweens played one after another.</summary>
    public class Sequence : Tween
    {
        internal readonly List<Tween> children = new List<Tween>();
        private int index;

        internal Sequence()
            : base(null)
        {
        }

        internal override void Startup()
        {
        }

        internal override float AdvanceCycle(float dt)
        {
            while (index < children.Count)
            {
                float left = children[index].Advance(dt);
                if (left < 0)
                {
                    return -1;
                }
                index++;
                dt = left;
            }
            return dt;
        }

        internal override void RestartCycle()
        {
            if (index == 0)
            {
                return;
            }
            index = 0;
            foreach (Tween child in children)
            {
                child.Rewind();
            }
        }

        internal override void JumpToEnd()
        {
            for (; index < children.Count; index++)
            {
                children[index].Complete(true);
            }
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>Keeps the live tweens and advances them once a frame, after Update and coroutines.</summary>
    internal static class TweenRunner
    {
        private static readonly List<Tween> live = new List<Tween>();

        static TweenRunner()
        {
            Host.EngineHost.UpdateHook += Update;
            Host.EngineHost.ResetHook += Clear;
        }

        internal static void EnsureHooked()
        {
        }

        internal static void Add(Tween tween)
        {
            live.Add(tween);
        }

        internal static Tween[] Snapshot()
        {
            return live.ToArray();
        }

        private static void Update()
        {
            float dt = Time.deltaTime;
            foreach (Tween tween in Snapshot())
            {
                if (tween.killed || tween.owner != null)
                {
                    continue;
                }
                try
                {
                    tween.Advance(dt);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    tween.killed = true;
                }
            }
            live.RemoveAll(t => t.killed || t.owner != null);
        }

        private static void Clear()
        {
            foreach (Tween tween in live)
            {
                tween.killed = true;
            }
            live.Clear();
        }
    }
}
