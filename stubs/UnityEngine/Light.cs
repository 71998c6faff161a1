// Stand-in for the Unity engine's Light: a light source that holds its settings and lights nothing.
namespace UnityEngine
{
    public sealed partial class Light : Behaviour
    {
    }
}
