// Stand-in for the Unity engine's particle systems: they hold their settings and draw nothing.
namespace UnityEngine
{
    public sealed partial class ParticleSystem : Component
    {
    }

    public sealed partial class ParticleSystemRenderer : Renderer
    {
    }
}
