// Stand-in for the Unity engine: renderers, materials, shaders, textures, lights, particles, terrain and
// the screen, quality and render settings. Plain data holders: they store values and draw nothing.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        Material mat;
        bool instanced;

        public bool enabled { get; set; } = true;

        // As Unity does, reading material gives this renderer its own copy of the shared one.
        public Material material
        {
            get
            {
                if (!instanced)
                {
                    mat = mat == null ? new Material() : new Material(mat);
                    instanced = true;
                }
                return mat;
            }
            set { mat = value; instanced = true; }
        }

        // A renderer with no material gets a blank one, so art placeholders need no setup.
        public Material sharedMaterial
        {
            get { return mat ?? (mat = new Material()); }
            set { mat = value; instanced = false; }
        }

        // The mesh of every renderer is taken as a unit cube at the transform, scaled by the transform
        // and its parents (rotation left out).
        public Bounds bounds
        {
            get
            {
                Vector3 scale = Vector3.one;
                for (Transform t = transform; t != null; t = t.parent)
                    scale = Vector3.Scale(scale, t.localScale);
                return new Bounds(transform.position, new Vector3(Mathf.Abs(scale.x), Mathf.Abs(scale.y), Mathf.Abs(scale.z)));
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
    }

    public class LineRenderer : Renderer
    {
        internal Vector3[] positions = new Vector3[2];
        internal float startWidth = 1f, endWidth = 1f;
        internal Color startColor = Color.white, endColor = Color.white;

        public void SetVertexCount(int count) { System.Array.Resize(ref positions, count < 0 ? 0 : count); }

        // Unity ignores (and logs) an index outside the vertex count.
        public void SetPosition(int index, Vector3 position)
        {
            if (index >= 0 && index < positions.Length)
                positions[index] = position;
        }

        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
        public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
    }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        readonly Dictionary<int, Color> colors = new Dictionary<int, Color>();
        readonly Dictionary<int, Vector4> vectors = new Dictionary<int, Vector4>();
        readonly Dictionary<int, Vector2> offsets = new Dictionary<int, Vector2>();
        readonly Dictionary<int, Texture> textures = new Dictionary<int, Texture>();
        static readonly int colorId = Shader.PropertyToID("_Color");
        static readonly int mainTexId = Shader.PropertyToID("_MainTex");

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            floats = new Dictionary<int, float>(source.floats);
            colors = new Dictionary<int, Color>(source.colors);
            vectors = new Dictionary<int, Vector4>(source.vectors);
            offsets = new Dictionary<int, Vector2>(source.offsets);
            textures = new Dictionary<int, Texture>(source.textures);
        }

        // color, mainTexture and mainTextureOffset are the _Color and _MainTex properties, as in Unity.
        public Color color
        {
            get { return colors.TryGetValue(colorId, out Color c) ? c : Color.white; }
            set { colors[colorId] = value; }
        }

        public Texture mainTexture
        {
            get { return textures.TryGetValue(mainTexId, out Texture t) ? t : null; }
            set { textures[mainTexId] = value; }
        }

        public Vector2 mainTextureOffset
        {
            get { return offsets.TryGetValue(mainTexId, out Vector2 o) ? o : Vector2.zero; }
            set { offsets[mainTexId] = value; }
        }

        public float GetFloat(int id) { return floats.TryGetValue(id, out float v) ? v : 0f; }
        public void SetFloat(int id, float v) { floats[id] = v; }
        public void SetFloat(string n, float v) { floats[Shader.PropertyToID(n)] = v; }
        public void SetColor(string n, Color c) { colors[Shader.PropertyToID(n)] = c; }
        public void SetVector(int id, Vector4 v) { vectors[id] = v; }
        public void SetTextureOffset(string n, Vector2 o) { offsets[Shader.PropertyToID(n)] = o; }
    }

    public sealed class Shader : Object
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();

        // Each property name gets its own number, the same for the whole run.
        public static int PropertyToID(string name)
        {
            lock (ids)
            {
                if (!ids.TryGetValue(name, out int id))
                    ids[name] = id = ids.Count + 1;
                return id;
            }
        }
    }

    public class Texture : Object
    {
    }

    public sealed class Texture2D : Texture
    {
    }

    public class RenderTexture : Texture
    {
    }

    public sealed class Sprite : Object
    {
    }

    public static class Graphics
    {
        /// <summary>
        /// Nothing is drawn and dest keeps its contents, whereas Unity renders source into dest
        /// through the material.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat)
        {
        }
    }

    [System.Flags]
    public enum DepthTextureMode
    {
        None = 0,
        Depth = 1
    }

    public class Light : Behaviour
    {
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
    }

    public class ParticleSystem : Component
    {
        internal bool isPlaying;

        public Color startColor { get; set; } = Color.white;
        public float startSize { get; set; } = 1f;
        public float emissionRate { get; set; } = 10f;

        public void Play() { Play(true); }

        // Children's systems play too when withChildren is set, as in Unity.
        public void Play(bool withChildren)
        {
            if (withChildren)
                foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
                    p.isPlaying = true;
            isPlaying = true;
        }

        /// <summary>
        /// Only this system stops, whereas Unity's Stop() stops the child systems too.
        /// </summary>
        public void Stop() { isPlaying = false; }

        public void Clear()
        {
        }
    }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public float characterSize { get; set; } = 1f;
    }

    public sealed class Terrain : Behaviour
    {
        // The terrain of the scene: the first one found on an active object.
        public static Terrain activeTerrain { get { return (Terrain)FindObjectOfType(typeof(Terrain)); } }

        public bool drawTreesAndFoliage { get; set; } = true;
        public float basemapDistance { get; set; } = 1000f;
        public float detailObjectDistance { get; set; } = 80f;
        public int heightmapMaximumLOD { get; set; }
        public float heightmapPixelError { get; set; } = 5f;
        public float treeBillboardDistance { get; set; } = 50f;
        public float treeCrossFadeLength { get; set; } = 5f;
        public int treeMaximumFullLODCount { get; set; } = 50;
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
        public static int masterTextureLimit { get; set; }
    }

    public static class RenderSettings
    {
        public static bool fog { get; set; }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is always 1280 by 720 pixels here, whereas Unity reports the real window or
        /// display size.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}
