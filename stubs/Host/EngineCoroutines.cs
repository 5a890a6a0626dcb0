// Stand-in for Unity's coroutine scheduler (part of the engine host): steps each routine when what
// it yielded is ready (null, WaitForSeconds, end of frame, fixed update, CustomYieldInstruction, AsyncOperation,
// a nested routine or Coroutine); exceptions are logged and end the routine.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Host
{
    public static partial class EngineHost
    {
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();

        /// <summary>Starts a routine owned by the behaviour (or by the host when owner is null) and runs its first step.</summary>
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine co = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (Coroutine co in coroutines)
            {
                if (co.owner == (object)owner && which(co))
                {
                    co.done = true;
                }
            }
        }

        private static void Advance(Coroutine co)
        {
            co.lastStepFrame = Frame;
            co.waitFor = null;
            bool more;
            try
            {
                more = co.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more || co.done)
            {
                co.done = true;
                return;
            }
            object yielded = co.routine.Current;
            if (yielded is WaitForSeconds wait)
            {
                co.resumeAt = Time.scaledTime + wait.seconds;
            }
            else if (yielded is IEnumerator nested && !(yielded is CustomYieldInstruction))
            {
                yielded = co.owner == null ? StartCoroutine(null, nested) : co.owner.StartCoroutine(nested);
            }
            co.waitFor = yielded;
        }

        /// <summary>Whether a routine waiting in the Update phase can go on (never in the frame it last ran).</summary>
        private static bool Ready(Coroutine co)
        {
            if (co.lastStepFrame == Frame)
            {
                return false;
            }
            switch (co.waitFor)
            {
                case WaitForSeconds _:
                    return Time.scaledTime + 1e-6 >= co.resumeAt;
                case WaitForEndOfFrame _:
                case WaitForFixedUpdate _:
                    return false;
                case CustomYieldInstruction custom:
                    try
                    {
                        return !custom.keepWaiting;
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        return true;
                    }
                case AsyncOperation operation:
                    return operation.isDone;
                case Coroutine other:
                    return other.done;
                default:
                    return true;
            }
        }

        private static void RunCoroutines(Func<Coroutine, bool> ready)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done)
                {
                    continue;
                }
                if (co.owner != null && co.owner.isDestroyed)
                {
                    co.done = true;
                }
                else if (ready(co))
                {
                    Advance(co);
                }
            }
        }
    }
}
