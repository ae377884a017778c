// Stand-in for the Unity engine's UI (UnityEngine.UI): the mesh a graphic builds (VertexHelper,
// UIVertex) and the mesh effects that change it. Shadow and Outline are plain: nothing is drawn,
// so they leave the mesh as it is.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() { return isActiveAndEnabled; }
    }
}

namespace UnityEngine
{
    /// <summary>Plain: graphics here build their meshes through VertexHelper.</summary>
    public class Mesh : Object
    {
    }
}

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
        public Vector2 uv0;
    }

    public class VertexHelper
    {
        readonly List<UIVertex> vertices = new List<UIVertex>();
        readonly List<int> indices = new List<int>();

        public int currentVertCount { get { return vertices.Count; } }
        public int currentIndexCount { get { return indices.Count; } }

        public void Clear()
        {
            vertices.Clear();
            indices.Clear();
        }

        public void PopulateUIVertex(ref UIVertex vertex, int i) { vertex = vertices[i]; }
        public void SetUIVertex(UIVertex vertex, int i) { vertices[i] = vertex; }
        public void AddVert(Vector3 position, Color32 color, Vector2 uv0) { vertices.Add(new UIVertex { position = position, color = color, uv0 = uv0 }); }
        public void AddVert(UIVertex v) { vertices.Add(v); }

        public void AddTriangle(int idx0, int idx1, int idx2)
        {
            indices.Add(idx0);
            indices.Add(idx1);
            indices.Add(idx2);
        }

        /// <summary>The triangles as a stream of three vertices each.</summary>
        public void GetUIVertexStream(List<UIVertex> stream)
        {
            stream.Clear();
            foreach (int i in indices) stream.Add(vertices[i]);
        }

        public void AddUIVertexTriangleStream(List<UIVertex> stream)
        {
            for (int i = 0; i + 2 < stream.Count; i += 3)
            {
                int start = vertices.Count;
                vertices.AddRange(stream.GetRange(i, 3));
                AddTriangle(start, start + 1, start + 2);
            }
        }

        public void AddUIVertexStream(List<UIVertex> verts, List<int> idx)
        {
            int start = vertices.Count;
            vertices.AddRange(verts);
            foreach (int i in idx) indices.Add(start + i);
        }

        public List<int> GetIndices() { return new List<int>(indices); }
    }

    public abstract class BaseMeshEffect : UIBehaviour
    {
        public Graphic graphic { get { return GetComponent<Graphic>(); } }
        public abstract void ModifyMesh(VertexHelper vh);
        /// <summary>Unity's older path for a whole Mesh; plain, as meshes go through VertexHelper here.</summary>
        public virtual void ModifyMesh(Mesh mesh) { }
    }

    public class Shadow : BaseMeshEffect
    {
        public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
        public Vector2 effectDistance = new Vector2(1f, -1f);
        public override void ModifyMesh(VertexHelper vh) { }
    }

    public class Outline : Shadow
    {
    }
}
