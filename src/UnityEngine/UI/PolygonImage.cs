/*
 * Replaces a Simple Image's rectangle with the sprite's own polygon mesh. Each sprite vertex is
 * mapped from its relative place inside the sprite bounds to the same relative place inside the
 * RectTransform's rect, takes the sprite's UV and the image colour, and the sprite's triangle
 * indices are reused unchanged.
 */
namespace UnityEngine.UI
{
    [AddComponentMenu("UI/Effects/PolygonImage", 16)]
    [RequireComponent(typeof(Image))]
    public class PolygonImage : BaseMeshEffect
    {
        /// <summary>
        /// These buffers are static, so they are shared by every instance and overwritten on each
        /// ModifyMesh call.
        /// </summary>
        private static Vector3[] fourCorners = new Vector3[4];
        private static UIVertex vertice = new UIVertex();

        private RectTransform rectTransform;
        private Image image;

        protected PolygonImage() { }



        public override void ModifyMesh(VertexHelper vh)
        {
            if (!isActiveAndEnabled)
                return;

            if (rectTransform == null)
                rectTransform = GetComponent<RectTransform>();
            if (image == null)
                image = GetComponent<Image>();
            if (image.type != Image.Type.Simple)
                return;

            Sprite sprite = image.overrideSprite;
            // Six indices means the sprite mesh is already a two-triangle rectangle, so the
            // default quad is kept.
            if (sprite == null || sprite.triangles.Length == 6)
                return;

            // Only a single quad is replaced; meshes with any other vertex count are left as
            // built.
            if (vh.currentVertCount != 4)
                return;

            rectTransform.GetLocalCorners(fourCorners);
            int verticeCount = sprite.vertices.Length;
            var meshVerts = new System.Collections.Generic.List<UIVertex>(verticeCount);
            Vector2 center = sprite.bounds.center;
            Vector2 size_reciprocal = new Vector2(1 / sprite.bounds.size.x, 1 / sprite.bounds.size.y);

            for (int i = 0; i < verticeCount; i++)
            {
                // Each weight is the vertex's 0 to 1 position within the sprite bounds, for
                // example centre 0, width 2 and x 0.5 give 0.75.
                float position_weight_x = (sprite.vertices[i].x - center.x) * size_reciprocal.x + 0.5f;
                float position_weight_y = (sprite.vertices[i].y - center.y) * size_reciprocal.y + 0.5f;

                // Local corners 0 and 2 are the bottom-left and top-right of the rect, so a weight
                // of 0.75 on a rect from -50 to 50 gives x 25.
                vertice.position = new Vector2(
                    Mathf.Lerp(fourCorners[0].x, fourCorners[2].x, position_weight_x),
                    Mathf.Lerp(fourCorners[0].y, fourCorners[2].y, position_weight_y));
                vertice.color = image.color;
                vertice.uv0 = sprite.uv[i];
                meshVerts.Add(vertice);
            }

            verticeCount = sprite.triangles.Length;
            var meshTriangles = new System.Collections.Generic.List<int>(verticeCount);

            for (int i = 0; i < verticeCount; i++)
            {
                meshTriangles.Add(sprite.triangles[i]);
            }

            vh.Clear();
            // The vertex list follows the order of sprite.vertices, so the sprite's triangle
            // indices still point at the right entries.
            vh.AddUIVertexStream(meshVerts, meshTriangles);
        }

    }
}
