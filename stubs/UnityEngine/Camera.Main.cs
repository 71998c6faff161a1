// Stand-in for the Unity engine's main camera lookup (Camera.main): the first enabled camera on an active
// object of the scene tagged "MainCamera".
namespace UnityEngine
{
    public sealed partial class Camera
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in GameObject.s_All)
                {
                    if (go.tag == "MainCamera" && go.InScene && go.GetComponent<Camera>() is Camera camera && camera.isActiveAndEnabled)
                    {
                        return camera;
                    }
                }

                return null;
            }
        }
    }
}
