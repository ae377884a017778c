/*
 * Two UI mesh effects tint a graphic with a vertical gradient: each vertex colour is interpolated
 * from bottomColor at the lowest vertex y to topColor at the highest. CustomGradient reads and
 * rewrites the helper's vertices in place by index. Gradient instead takes the expanded triangle
 * stream, recolours it through ApplyGradient and rebuilds the helper from that list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UIUtil
{
    [AddComponentMenu("UI/Effects/Gradient")]
    public class CustomGradient : BaseMeshEffect
    {
        /// <summary>
        /// 上方颜色，使用32位颜色
        /// </summary>
        public Color32 topColor = Color.white;

        /// <summary>
        /// 下方底色，使用32位颜色
        /// </summary>
        public Color32 bottomColor = Color.black;

        public override void ModifyMesh(VertexHelper vh)
        {
            print("renderer one  " + gameObject.name);
            if (!IsActive())
            {
                return;
            }

            // Returning on an empty mesh also keeps vertexList[0] below from being read when there
            // are no vertices.
            int count = vh.currentVertCount;
            if (count == 0)
            {
                return;
            }

            List<UIVertex> vertexList = new List<UIVertex>();
            for (int i = 0; i < count; i++)
            {
                UIVertex uiVertex = new UIVertex();//uiVertex.position是模型(物体)坐标，uiVertex.Color是顶点颜色信息
                vh.PopulateUIVertex(ref uiVertex, i);
                vertexList.Add(uiVertex);
            }

            //用于纵向渐变计算，纵向渐变就是取得整个text的最大y值和最小y值
            float smallestY = vertexList[0].position.y;
            float largestY = vertexList[0].position.y;
            for (int i = 1; i < count; i++)
            {
                float y = vertexList[i].position.y;
                if (y > largestY)
                {
                    largestY = y;
                }
                else if (y < smallestY)
                {
                    smallestY = y;
                }
            }
            float height = largestY - smallestY;

            for (int i = 0; i < count; i++)
            {
                UIVertex uiVertex = vertexList[i];//uiVertex.position是模型(物体)坐标，uiVertex.Color是顶点颜色信息
                // The Lerp factor is 0 at the lowest vertex and 1 at the highest; with y running
                // from 0 to 20, a vertex at y 5 sits a quarter of the way from bottomColor to
                // topColor.
                uiVertex.color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - smallestY) / height);
                vh.SetUIVertex(uiVertex, i);
            }
        }
    }
    public class Gradient : BaseMeshEffect
    {
        [SerializeField]
        private Color32 topColor = Color.white;
        [SerializeField]
        private Color32 bottomColor = Color.black;

        public override void ModifyMesh(VertexHelper vh)
        {
            if (!IsActive())
            {
                return;
            }

            List<UIVertex> vertexList = new List<UIVertex>();
            // GetUIVertexStream expands shared vertices into a plain triangle list, six entries
            // per quad. That is why the helper is cleared and refilled with
            // AddUIVertexTriangleStream afterwards.
            vh.GetUIVertexStream(vertexList);

            int count = vertexList.Count;
            ApplyGradient(vertexList, 0, count);
            vh.Clear();
            vh.AddUIVertexTriangleStream(vertexList);
        }

        /// <summary>
        /// The method scans only the range from start up to end, but seeds min and max from index
        /// 0, which matches the single call in ModifyMesh where start is 0.
        /// </summary>
        private void ApplyGradient(List<UIVertex> vertexList, int start, int end)
        {
            if (vertexList.Count == 0)
            {
                return;
            }

            float smallestY = vertexList[0].position.y;
            float largestY = vertexList[0].position.y;

            for (int i = start; i < end; i++)
            {
                float y = vertexList[i].position.y;
                if (y > largestY)
                {
                    largestY = y;
                }
                else if (y < smallestY)
                {
                    smallestY = y;
                }
            }

            float height = largestY - smallestY;

            for (int i = start; i < end; ++i)
            {
                UIVertex uiVertex = vertexList[i];
                uiVertex.color = Color32.Lerp(bottomColor, topColor, (uiVertex.position.y - smallestY) / height);
                vertexList[i] = uiVertex;
            }
        }
    }
}
