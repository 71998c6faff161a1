// Stand-in for the Unity engine's texture and sprite assets; they hold no pixels.
namespace UnityEngine
{
    public class Texture : Object
    {
        public int width { get; set; }

        public int height { get; set; }
    }

    public class Sprite : Object
    {
    }
}
