using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

namespace UnityEngine.UI
{
    /// <summary>
    /// 折线图。It keeps the last remainCount values added and puts value i at x = i * dataSpace, at a height
    /// in proportion to the largest value, which reaches dataArea. Each draw builds lineCount guide lines
    /// evenly up to dataArea and the line through the values, lineWidth thick in lineColor, and a square
    /// pointArea wide in pointColor at each value, then calls onSuccessDrawHandler.
    /// </summary>
    public class LuaLineChart : MaskableGraphic
    {
        /// <summary>
        /// 绘制完成回调函数。
        /// </summary>
        public delegate void OnSuccessDraw();

        public OnSuccessDraw onSuccessDrawHandler;
        public float remainCount = 10f;
        public float dataArea = 100f;
        public float pointArea = 6f;
        public float lineWidth = 2f;
        public float dataSpace = 20f;
        public int lineCount;
        public Color pointColor = Color.white;
        public Color lineColor = Color.white;

        private readonly List<float> m_Data = new List<float>();

        /// <summary>
        /// 添加数据：a number, or a Lua table of numbers in order. The chart is drawn again at the end of the frame.
        /// </summary>
        /// <param name="data">数据。</param>
        public void AddData(object data)
        {
            LuaTable table = data as LuaTable;
            if (table != null)
            {
                foreach (DictionaryEntry entry in table.ToDictTable())
                {
                    m_Data.Add(Convert.ToSingle(entry.Value));
                }
            }
            else
            {
                m_Data.Add(Convert.ToSingle(data));
            }

            while (m_Data.Count > remainCount)
            {
                m_Data.RemoveAt(0);
            }

            SetVerticesDirty();
        }

        protected override void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            float top = 0f;
            foreach (float value in m_Data)
            {
                top = Math.Max(top, value);
            }

            float width = Math.Max(m_Data.Count - 1, 0) * dataSpace;
            for (int i = 1; i <= lineCount; i++)
            {
                float y = dataArea * i / lineCount;
                AddLine(vh, new Vector2(0f, y), new Vector2(width, y));
            }

            Vector2[] points = new Vector2[m_Data.Count];
            for (int i = 0; i < points.Length; i++)
            {
                points[i] = new Vector2(i * dataSpace, top > 0f ? m_Data[i] / top * dataArea : 0f);
                if (i > 0)
                {
                    AddLine(vh, points[i - 1], points[i]);
                }
            }

            float half = pointArea / 2f;
            foreach (Vector2 point in points)
            {
                AddQuad(vh, pointColor, new Vector2(point.x - half, point.y - half), new Vector2(point.x - half, point.y + half), new Vector2(point.x + half, point.y + half), new Vector2(point.x + half, point.y - half));
            }

            if (onSuccessDrawHandler != null)
            {
                onSuccessDrawHandler();
            }
        }

        private void AddLine(VertexHelper vh, Vector2 from, Vector2 to)
        {
            Vector2 direction = to - from;
            float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y);
            Vector2 normal = length > 0f ? new Vector2(-direction.y, direction.x) * (lineWidth / 2f / length) : Vector2.zero;
            AddQuad(vh, lineColor, from - normal, from + normal, to + normal, to - normal);
        }

        private static void AddQuad(VertexHelper vh, Color color, Vector2 v0, Vector2 v1, Vector2 v2, Vector2 v3)
        {
            int start = vh.currentVertCount;
            foreach (Vector2 v in new[] { v0, v1, v2, v3 })
            {
                vh.AddVert(new Vector3(v.x, v.y), color, Vector2.zero);
            }

            vh.AddTriangle(start, start + 1, start + 2);
            vh.AddTriangle(start + 2, start + 3, start);
        }
    }
}
