// Stand-in for the Unity engine's cameras and canvases. They hold their settings and draw nothing.
namespace UnityEngine
{
    public sealed partial class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);
    }

    public sealed partial class Canvas : Behaviour
    {
        public delegate void WillRenderCanvases();
    }
}
