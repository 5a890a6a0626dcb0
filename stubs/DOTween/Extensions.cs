// Stand-in for DOTween's extension methods (TweenSettingsExtensions, TweenExtensions, ShortcutExtensions,
// DOTweenModuleUI, ShortcutExtensionsTMPText): settings kept on the tween, shortcuts that tween real values.
using System;
using DG.Tweening.Core;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (t != null)
            {
                t.owner = s;
                s.children.Add(t);
            }
            return s;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onStart = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            t.delayLeft = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        /// <summary>Sets the number of cycles; -1 loops forever.</summary>
        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            t.loops = loops < 0 ? -1 : Math.Max(loops, 1);
            return t;
        }

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loopType = loopType;
            return t.SetLoops(loops);
        }

        /// <summary>The duration given becomes a speed: units per second.</summary>
        public static T SetSpeedBased<T>(this T t) where T : Tween
        {
            return t.SetSpeedBased(true);
        }

        public static T SetSpeedBased<T>(this T t, bool isSpeedBased) where T : Tween
        {
            t.speedBased = isSpeedBased;
            return t;
        }
    }

    public static class TweenExtensions
    {
        public static bool IsPlaying(this Tween t)
        {
            return t != null && !t.killed;
        }

        /// <summary>Stops the tween; with complete it first jumps to the end (and calls OnComplete).</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || t.killed)
            {
                return;
            }
            if (complete)
            {
                t.Complete(true);
            }
            t.killed = true;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return Tweens.ToColor(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            return Tweens.ToColor(target, () => target.color, c => target.color = c, endValue, duration);
        }

        /// <summary>Sends the target's tweens (not the endless ones) to their end; returns how many.</summary>
        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            // withCallbacks is ignored in this stub, so completing a sequence always runs its
            // remaining children's OnStart and OnComplete. In DOTween, withCallbacks applies only
            // to sequences, and with the default of false their internal callbacks are skipped.
            return EachTweenOf(target, true, t => t.Complete(false));
        }

        /// <summary>Stops the target's tweens; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            return EachTweenOf(target, false, t => t.Kill(complete));
        }

        /// <summary>Runs act on each live tween of the target that no sequence holds (endless ones skipped when asked); returns how many.</summary>
        private static int EachTweenOf(Component target, bool skipEndless, Action<Tween> act)
        {
            int count = 0;
            foreach (Tween t in TweenRunner.Snapshot())
            {
                if (!t.killed && t.owner == null && !(skipEndless && t.loops < 0) && ReferenceEquals(t.target, target))
                {
                    act(t);
                    count++;
                }
            }
            return count;
        }

        public static Tweener DOFieldOfView(this Camera target, float endValue, float duration)
        {
            return Tweens.ToFloat(target, () => target.fieldOfView, v => target.fieldOfView = v, endValue, duration, false);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.MoveAxis(target, true, 0, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.MoveAxis(target, true, 1, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.MoveAxis(target, true, 2, endValue, duration, snapping);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.ToVector3(target, () => target.position, v => target.position = v, endValue, duration, snapping);
        }

        public static Tweener DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.MoveAxis(target, false, 1, endValue, duration, snapping);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            Vector3 end = new Vector3(endValue, endValue, endValue);
            return Tweens.ToVector3(target, () => target.localScale, v => target.localScale = v, end, duration, false);
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Tweens.Rotate(target, endValue, duration, mode, false);
        }

        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Tweens.Rotate(target, endValue, duration, mode, true);
        }

        /// <summary>Shakes localPosition through random offsets around the start, and ends back on the start.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10,
            float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            return Tweens.Shake(target, duration, strength, vibrato, randomness, snapping, fadeOut);
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweens.ToVector2(target, () => target.anchoredPosition, v => target.anchoredPosition = v, endValue, duration, snapping);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.ToFloat(target, () => target.anchoredPosition.x, v => target.anchoredPosition =
                new Vector2(v, target.anchoredPosition.y), endValue, duration, snapping);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.ToFloat(target, () => target.anchoredPosition.y, v => target.anchoredPosition =
                new Vector2(target.anchoredPosition.x, v), endValue, duration, snapping);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweens.ToVector2(target, () => target.sizeDelta, v => target.sizeDelta = v, endValue, duration, snapping);
        }

        public static Tweener DOColor(this Image target, Color endValue, float duration)
        {
            return Tweens.ToColor(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            endValue = Math.Clamp(endValue, 0f, 1f);
            return Tweens.ToFloat(target, () => target.fillAmount, v => target.fillAmount = v, endValue, duration, false);
        }
    }

    public static class ShortcutExtensionsTMPText
    {
        public static Tweener DOColor(this TMP_Text target, Color endValue, float duration)
        {
            return Tweens.ToColor(target, () => target.color, c => target.color = c, endValue, duration);
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>Builds tweeners over plain values: start captured at startup, value = start + (end - start) * fraction.</summary>
    internal static class Tweens
    {
        private static readonly System.Random random = new System.Random();

        private static float Snap(float v, bool snapping)
        {
            return snapping ? MathF.Round(v) : v;
        }

        private static float Length(float x, float y, float z, float w)
        {
            return MathF.Sqrt(x * x + y * y + z * z + w * w);
        }

        internal static Tweener ToFloat(object target, Func<float> get, Action<float> set, float end, float duration, bool snapping)
        {
            float start = 0;
            return new Tweener(target, duration, () => start = get(),
                f => set(Snap(start + (end - start) * f, snapping)),
                () => Math.Abs(end - start));
        }

        /// <summary>Tweens one axis (0 = x, 1 = y, 2 = z) of the local or world position.</summary>
        internal static Tweener MoveAxis(Transform target, bool local, int axis, float end, float duration, bool snapping)
        {
            return ToFloat(target, () =>
            {
                Vector3 p = local ? target.localPosition : target.position;
                return axis == 0 ? p.x : axis == 1 ? p.y : p.z;
            }, v =>
            {
                Vector3 p = local ? target.localPosition : target.position;
                p = new Vector3(axis == 0 ? v : p.x, axis == 1 ? v : p.y, axis == 2 ? v : p.z);
                if (local)
                {
                    target.localPosition = p;
                }
                else
                {
                    target.position = p;
                }
            }, end, duration, snapping);
        }

        internal static Tweener ToVector2(object target, Func<Vector2> get, Action<Vector2> set, Vector2 end, float duration, bool snapping)
        {
            Vector2 start = default;
            return new Tweener(target, duration, () => start = get(),
                f => set(new Vector2(Snap(start.x + (end.x - start.x) * f, snapping), Snap(start.y + (end.y - start.y) * f, snapping))),
                () => Length(end.x - start.x, end.y - start.y, 0, 0));
        }

        internal static Tweener ToVector3(object target, Func<Vector3> get, Action<Vector3> set, Vector3 end, float duration, bool snapping)
        {
            Vector3 start = default;
            return new Tweener(target, duration, () => start = get(),
                f => set(new Vector3(Snap(start.x + (end.x - start.x) * f, snapping), Snap(start.y + (end.y - start.y) * f, snapping),
                    Snap(start.z + (end.z - start.z) * f, snapping))),
                () => Length(end.x - start.x, end.y - start.y, end.z - start.z, 0));
        }

        internal static Tweener ToColor(object target, Func<Color> get, Action<Color> set, Color end, float duration)
        {
            Color s = default;
            return new Tweener(target, duration, () => s = get(),
                f => set(new Color(s.r + (end.r - s.r) * f, s.g + (end.g - s.g) * f, s.b + (end.b - s.b) * f, s.a + (end.a - s.a) * f)),
                () => Length(end.r - s.r, end.g - s.g, end.b - s.b, end.a - s.a));
        }

        /// <summary>Euler angles interpolated: Fast takes the shortest way per axis, FastBeyond360 the full way,
        /// LocalAxisAdd turns by the given angles around the object's own axes.</summary>
        internal static Tweener Rotate(Transform target, Vector3 end, float duration, RotateMode mode, bool local)
        {
            Vector3 start = default;
            Vector3 delta = default;
            Quaternion startRotation = default;
            Action setup = () =>
            {
                startRotation = local ? target.localRotation : target.rotation;
                start = local ? target.localEulerAngles : target.eulerAngles;
                delta = mode == RotateMode.LocalAxisAdd ? end : end - start;
                if (mode == RotateMode.Fast)
                {
                    delta = new Vector3(Shortest(delta.x), Shortest(delta.y), Shortest(delta.z));
                }
            };
            Action<float> apply = f =>
            {
                if (mode == RotateMode.LocalAxisAdd)
                {
                    Quaternion turned = startRotation * Quaternion.Euler(delta * f);
                    if (local)
                    {
                        target.localRotation = turned;
                    }
                    else
                    {
                        target.rotation = turned;
                    }
                }
                else if (local)
                {
                    target.localEulerAngles = start + delta * f;
                }
                else
                {
                    target.eulerAngles = start + delta * f;
                }
            };
            return new Tweener(target, duration, setup, apply, () => Length(delta.x, delta.y, delta.z, 0));
        }

        private static float Shortest(float angle)
        {
            angle %= 360f;
            if (angle > 180f)
            {
                angle -= 360f;
            }
            else if (angle < -180f)
            {
                angle += 360f;
            }
            return angle;
        }

        internal static Tweener Shake(Transform target, float duration, float strength, int vibrato, float randomness,
            bool snapping, bool fadeOut)
        {
            Vector3 start = default;
            Vector3[] path = null;
            Action setup = () =>
            {
                start = target.localPosition;
                int shakes = Math.Max(2, (int)(vibrato * duration));
                path = new Vector3[shakes + 2]; // from the start, through the shakes, back to the start
                float angle = (float)random.NextDouble() * 360f;
                for (int i = 1; i <= shakes; i++)
                {
                    if (i > 1)
                    {
                        angle += 180f + ((float)random.NextDouble() * 2f - 1f) * randomness;
                    }
                    float size = fadeOut ? strength * (shakes - i + 1) / shakes : strength;
                    float radians = angle * MathF.PI / 180f;
                    path[i] = new Vector3(MathF.Cos(radians) * size, MathF.Sin(radians) * size, 0);
                }
            };
            Action<float> apply = f =>
            {
                float along = Math.Clamp(f, 0f, 1f) * (path.Length - 1);
                int i = Math.Min((int)along, path.Length - 2);
                float u = along - i;
                Vector3 a = path[i];
                Vector3 b = path[i + 1];
                target.localPosition = new Vector3(Snap(start.x + a.x + (b.x - a.x) * u, snapping),
                    Snap(start.y + a.y + (b.y - a.y) * u, snapping), Snap(start.z + a.z + (b.z - a.z) * u, snapping));
            };
            return new Tweener(target, duration, setup, apply, null);
        }
    }
}
