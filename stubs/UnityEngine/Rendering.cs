// Stand-in for Unity's renderers, materials and shaders (UnityEngine.Renderer, MeshRenderer, SkinnedMeshRenderer,
// SpriteRenderer, Material, Shader, Mesh): nothing is drawn; each keeps the values it is given.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Starts with one blank material. Reading material or materials gives this renderer its own copies of the shared
    /// materials (made once, like Unity's instances); sharedMaterial is the material itself.
    /// </summary>
    public class Renderer : Component
    {
        // Replaced, never written in place, so a cloned renderer sharing the array does not see this one's copies.
        private Material[] slots = { new Material(Shader.Find("Standard")) { name = "Default-Material" } };

        public bool enabled { get; set; } = true;

        public string sortingLayerName { get; set; } = "Default";

        public Material sharedMaterial
        {
            get { return slots.Length > 0 ? slots[0] : null; }
            set
            {
                Material[] copy = slots.Length > 0 ? (Material[])slots.Clone() : new Material[1];
                copy[0] = value;
                slots = copy;
            }
        }

        public Material material => slots.Length > 0 ? Own(0) : null;

        public Material[] materials
        {
            get
            {
                for (int i = 0; i < slots.Length; i++)
                {
                    Own(i);
                }
                return (Material[])slots.Clone();
            }
            set { slots = (Material[])value.Clone(); }
        }

        private Material Own(int slot)
        {
            Material shared = slots[slot];
            if (shared != null && !ReferenceEquals(shared.owner, this))
            {
                var copy = (Material[])slots.Clone();
                copy[slot] = new Material(shared) { name = shared.name + " (Instance)", owner = this };
                slots = copy;
            }
            return slots[slot];
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Color color { get; set; } = Color.white;
    }

    public class Mesh : Object
    {
    }

    /// <summary>Colours and floats by property id; color is "_Color" (white at first), mainTexture "_MainTex".</summary>
    public class Material : Object
    {
        private static readonly int ColorId = Shader.PropertyToID("_Color");
        private readonly Dictionary<int, Color> colors;
        private readonly Dictionary<int, float> floats;

        /// <summary>The renderer whose own copy this is, if any.</summary>
        internal Renderer owner;

        /// <summary>The scene loader's blank material.</summary>
        private Material()
            : this(Shader.Find("Standard"))
        {
        }

        public Material(Shader shader)
        {
            this.shader = shader;
            colors = new Dictionary<int, Color> { [ColorId] = Color.white };
            floats = new Dictionary<int, float>();
        }

        public Material(Material source)
        {
            shader = source.shader;
            mainTexture = source.mainTexture;
            name = source.name;
            colors = new Dictionary<int, Color>(source.colors);
            floats = new Dictionary<int, float>(source.floats);
        }

        public Shader shader { get; set; }

        public Texture mainTexture { get; set; }

        public Color color
        {
            get { return colors[ColorId]; }
            set { colors[ColorId] = value; }
        }

        /// <summary>A colour never set reads as clear black.</summary>
        public Color GetColor(string name) => colors.GetValueOrDefault(Shader.PropertyToID(name));

        public void SetColor(string name, Color value) => colors[Shader.PropertyToID(name)] = value;

        public void SetFloat(string name, float value) => SetFloat(Shader.PropertyToID(name), value);

        public void SetFloat(int nameID, float value) => floats[nameID] = value;
    }

    /// <summary>Find gives the one Shader of that name; property ids are stable for the process.</summary>
    public class Shader : Object
    {
        private static readonly Dictionary<string, Shader> found = new Dictionary<string, Shader>();
        private static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        private Shader()
        {
        }

        public static Shader Find(string name)
        {
            lock (found)
            {
                if (!found.TryGetValue(name, out Shader shader) || shader == null)
                {
                    found[name] = shader = new Shader { name = name };
                }
                return shader;
            }
        }

        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name, out int id))
                {
                    ids[name] = id = ids.Count + 1;
                }
                return id;
            }
        }
    }
}
