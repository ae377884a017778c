// Stand-in for the Unity engine (UnityEngine): shaders, materials, render textures and the
// other plain data holders the components use. Nothing is drawn; Camera.Render sends
// OnRenderImage to the camera's behaviours as a render would. AudioSource and ParticleSystem
// only keep whether they play.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Shader : Object
    {
        public bool isSupported { get { return true; } }
        /// <summary>
        /// Find returns a new shader for any name and isSupported is always true, unlike Unity,
        /// where Find gives null for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader { get; private set; }

        public Material(Shader shader)
        {
            this.shader = shader;
            name = shader.name;
        }

        public void SetFloat(string name, float value) { properties[name] = value; }
        public float GetFloat(string name) { object v; return properties.TryGetValue(name, out v) ? (float)v : 0f; }
        public void SetVector(string name, Vector4 value) { properties[name] = value; }
        public Vector4 GetVector(string name) { object v; return properties.TryGetValue(name, out v) ? (Vector4)v : new Vector4(); }
        public void SetTexture(string name, Texture value) { properties[name] = value; }
    }

    public struct Vector4
    {
        public float x, y, z, w;
        public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static implicit operator Vector4(Vector2 v) { return new Vector4(v.x, v.y, 0, 0); }
        public static implicit operator Vector2(Vector4 v) { return new Vector2(v.x, v.y); }
        public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
    }

    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored; Unity keeps it as the texture's depth property.
        /// </summary>
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
        }

        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static void ReleaseTemporary(RenderTexture temp) { }
    }

    public static class Graphics
    {
        public static void Blit(Texture source, RenderTexture dest) { }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass = -1) { }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) { return mask.value; }
        public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
    }

    [System.Serializable]
    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom)
        {
            this.left = left;
            this.right = right;
            this.top = top;
            this.bottom = bottom;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
