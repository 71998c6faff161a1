// Stand-in for the Unity engine's render textures and shader property ids: a render texture holds its
// size and depth, no pixels.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum FilterMode
    {
        Point,
        Bilinear,
        Trilinear,
    }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth)
        {
            this.width = width;
            this.height = height;
            this.depth = depth;
        }

        public int depth { get; set; }
    }

    public static class Shader
    {
        private static readonly Dictionary<string, int> s_PropertyIds = new Dictionary<string, int>();

        /// <summary>
        /// The same name always gives the same id; different names give different ids.
        /// </summary>
        public static int PropertyToID(string name)
        {
            if (!s_PropertyIds.TryGetValue(name, out int id))
            {
                s_PropertyIds.Add(name, id = s_PropertyIds.Count + 1);
            }

            return id;
        }
    }
}
