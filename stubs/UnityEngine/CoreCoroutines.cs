// Stand-in for Unity's coroutine types: Coroutine, YieldInstruction, WaitForSeconds, WaitForEndOfFrame,
// WaitForFixedUpdate, CustomYieldInstruction, WaitUntil, WaitWhile and AsyncOperation. The host's loop runs them.
using System;
using System.Collections;

namespace UnityEngine
{
    public partial class YieldInstruction
    {
    }

    /// <summary>A running routine; yielding it waits until it has finished.</summary>
    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;

        /// <summary>What the routine last yielded (null: the next frame).</summary>
        internal object waitFor;
        internal double resumeAt;
        internal int lastStepFrame;
        internal bool done;

        internal Coroutine()
        {
        }
    }

    /// <summary>Waits the given seconds of scaled time.</summary>
    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed partial class WaitForFixedUpdate : YieldInstruction
    {
    }

    /// <summary>Waits while keepWaiting is true (checked once a frame).</summary>
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current => null;

        public bool MoveNext() => keepWaiting;

        public virtual void Reset()
        {
        }
    }

    public sealed partial class WaitUntil : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate) => this.predicate = predicate;

        public override bool keepWaiting => !predicate();
    }

    public sealed partial class WaitWhile : CustomYieldInstruction
    {
        private readonly Func<bool> predicate;

        public WaitWhile(Func<bool> predicate) => this.predicate = predicate;

        public override bool keepWaiting => predicate();
    }

    /// <summary>A scene load or unload in progress; done when it has happened.</summary>
    public partial class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }

        /// <summary>While false, a scene load waits (as Unity holds it at 0.9).</summary>
        public bool allowSceneActivation { get; set; } = true;
    }
}
