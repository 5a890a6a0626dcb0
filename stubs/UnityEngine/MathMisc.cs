// Stand-in for Unity's UnityEngine.Mathf, Random, Rect, Bounds, Ray, LayerMask and KeyCode:
// float maths, a random source, axis-aligned boxes, rays, a name-to-layer table and key names.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public static partial class Mathf
    {
        public const float PI = (float)Math.PI;
        public const float Deg2Rad = PI * 2f / 360f;
        public const float Rad2Deg = 360f / (PI * 2f);

        public static float Abs(float f) => Math.Abs(f);
        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);

        /// <summary>1 for zero and positive values, -1 for negative ones, as Unity.</summary>
        public static float Sign(float f) => f >= 0f ? 1f : -1f;

        public static float Min(float a, float b) => a < b ? a : b;
        public static float Max(float a, float b) => a > b ? a : b;

        public static float Clamp(float value, float min, float max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }

        public static int Clamp(int value, int min, int max)
        {
            if (value < min)
            {
                return min;
            }
            return value > max ? max : value;
        }

        public static float Clamp01(float value) => Clamp(value, 0f, 1f);

        public static bool Approximately(float a, float b)
        {
            return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8f);
        }
    }

    /// <summary>One shared System.Random.</summary>
    public static partial class Random
    {
        private static readonly System.Random source = new System.Random();
        private static readonly object Gate = new object();

        /// <summary>A float in 0..1, both ends included.</summary>
        public static float value
        {
            get
            {
                lock (Gate)
                {
                    return source.Next(0, 16777217) / 16777216f;
                }
            }
        }

        /// <summary>A float in min..max, both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * value;
        }

        /// <summary>An int from min (included) to max (excluded); min when both are equal.</summary>
        public static int Range(int min, int max)
        {
            lock (Gate)
            {
                if (min < max)
                {
                    return source.Next(min, max);
                }
                if (min == max)
                {
                    return min;
                }
                return max + 1 + source.Next(0, min - max);
            }
        }

        public static int RandomRange(int min, int max)
        {
            return Range(min, max);
        }
    }

    [Serializable]
    public partial struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Rect(Vector2 position, Vector2 size)
            : this(position.x, position.y, size.x, size.y)
        {
        }

        public static bool operator ==(Rect a, Rect b)
        {
            return a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
        }

        public static bool operator !=(Rect a, Rect b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Rect r && r == this;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(x, y, width, height);
        }

        public override string ToString()
        {
            return "(x:" + x.ToString("F2", CultureInfo.InvariantCulture)
                + ", y:" + y.ToString("F2", CultureInfo.InvariantCulture)
                + ", width:" + width.ToString("F2", CultureInfo.InvariantCulture)
                + ", height:" + height.ToString("F2", CultureInfo.InvariantCulture) + ")";
        }
    }

    public partial struct Ray
    {
        private Vector3 originStored;
        private Vector3 directionStored;

        public Ray(Vector3 origin, Vector3 direction)
        {
            originStored = origin;
            directionStored = direction.normalized;
        }

        public Vector3 origin
        {
            get { return originStored; }
            set { originStored = value; }
        }

        /// <summary>Always of length 1 (or zero).</summary>
        public Vector3 direction
        {
            get { return directionStored; }
            set { directionStored = value.normalized; }
        }

        public Vector3 GetPoint(float distance)
        {
            return originStored + directionStored * distance;
        }

        public override string ToString()
        {
            return "Origin: " + originStored + ", Dir: " + directionStored;
        }
    }

    /// <summary>An axis-aligned box kept as centre and half size.</summary>
    [Serializable]
    public partial struct Bounds
    {
        private Vector3 centerStored;
        private Vector3 extentsStored;

        public Bounds(Vector3 center, Vector3 size)
        {
            centerStored = center;
            extentsStored = size * 0.5f;
        }

        public Vector3 center
        {
            get { return centerStored; }
            set { centerStored = value; }
        }

        public Vector3 size
        {
            get { return extentsStored * 2f; }
            set { extentsStored = value * 0.5f; }
        }

        public Vector3 extents
        {
            get { return extentsStored; }
            set { extentsStored = value; }
        }

        public Vector3 min
        {
            get { return centerStored - extentsStored; }
            set { SetMinMax(value, max); }
        }

        public Vector3 max
        {
            get { return centerStored + extentsStored; }
            set { SetMinMax(min, value); }
        }

        public void SetMinMax(Vector3 min, Vector3 max)
        {
            extentsStored = (max - min) * 0.5f;
            centerStored = min + extentsStored;
        }

        /// <summary>True when the point is inside or on the box.</summary>
        public bool Contains(Vector3 point)
        {
            Vector3 lo = min;
            Vector3 hi = max;
            return point.x >= lo.x && point.x <= hi.x
                && point.y >= lo.y && point.y <= hi.y
                && point.z >= lo.z && point.z <= hi.z;
        }

        /// <summary>
        /// Slab test. distance is where the ray enters the box, 0 when the ray starts inside it.
        /// </summary>
        public bool IntersectRay(Ray ray, out float distance)
        {
            distance = 0f;
            Vector3 lo = min;
            Vector3 hi = max;
            float tMin = float.NegativeInfinity;
            float tMax = float.PositiveInfinity;
            for (int axis = 0; axis < 3; axis++)
            {
                float origin = ray.origin[axis];
                float direction = ray.direction[axis];
                if (Math.Abs(direction) < 1e-12f)
                {
                    if (origin < lo[axis] || origin > hi[axis])
                    {
                        return false;
                    }
                    continue;
                }
                float t1 = (lo[axis] - origin) / direction;
                float t2 = (hi[axis] - origin) / direction;
                if (t1 > t2)
                {
                    float swap = t1;
                    t1 = t2;
                    t2 = swap;
                }
                tMin = Math.Max(tMin, t1);
                tMax = Math.Min(tMax, t2);
                if (tMin > tMax)
                {
                    return false;
                }
            }
            if (tMax < 0f)
            {
                return false;
            }
            distance = Math.Max(tMin, 0f);
            return true;
        }

        public static bool operator ==(Bounds a, Bounds b)
        {
            return a.center == b.center && a.extents == b.extents;
        }

        public static bool operator !=(Bounds a, Bounds b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Bounds b && b.centerStored.Equals(centerStored) && b.extentsStored.Equals(extentsStored);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(centerStored, extentsStored);
        }

        public override string ToString()
        {
            return "Center: " + centerStored + ", Extents: " + extentsStored;
        }
    }

    /// <summary>
    /// A layer bit mask. NameToLayer knows Unity's built-in layers; any other name is given the next
    /// free index from 8 up (to 31) the first time it is asked for, and keeps it for the process.
    /// </summary>
    [Serializable]
    public partial struct LayerMask
    {
        private static readonly object Gate = new object();
        private static readonly Dictionary<string, int> Layers = new Dictionary<string, int>
        {
            { "Default", 0 },
            { "TransparentFX", 1 },
            { "Ignore Raycast", 2 },
            { "Water", 4 },
            { "UI", 5 },
        };
        private static int nextFreeLayer = 8;

        private int mask;

        public int value
        {
            get { return mask; }
            set { mask = value; }
        }

        public static implicit operator int(LayerMask layerMask)
        {
            return layerMask.mask;
        }

        public static implicit operator LayerMask(int intVal)
        {
            LayerMask result;
            result.mask = intVal;
            return result;
        }

        /// <summary>The layer's index, or -1 for an empty name or when all 32 layers are taken.</summary>
        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
            {
                return -1;
            }
            lock (Gate)
            {
                if (Layers.TryGetValue(layerName, out int layer))
                {
                    return layer;
                }
                if (nextFreeLayer > 31)
                {
                    return -1;
                }
                // Unity gives -1 for a name that is not set up as a layer in the project, whereas
                // here an unknown name takes the next free index. Any name, even a misspelt one,
                // therefore gets a usable layer until all 32 are used.
                layer = nextFreeLayer++;
                Layers[layerName] = layer;
                return layer;
            }
        }
    }

    /// <summary>Key names as Unity has them (the numeric values are not Unity's).</summary>
    public enum KeyCode
    {
        UpArrow,
        DownArrow,
    }
}
