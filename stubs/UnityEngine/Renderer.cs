// Stand-in for the Unity engine's renderers: they hold their settings and draw nothing.
using System.Linq;

namespace UnityEngine
{
    public partial class Renderer : Component
    {
        public bool enabled { get; set; } = true;

        /// <summary>
        /// Whether some camera renders it: it is on and active in the scene, and an enabled camera is too.
        /// </summary>
        public bool isVisible
        {
            get
            {
                return enabled && gameObject.InScene && gameObject.activeInHierarchy
                    && GameObject.s_All.Any(go => go.InScene && go.GetComponent<Camera>() is Camera camera && camera.isActiveAndEnabled);
            }
        }
    }

    public partial class MeshRenderer : Renderer
    {
    }
}
