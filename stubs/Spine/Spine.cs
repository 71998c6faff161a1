// Stand-in for the Spine animation runtime: only the delegate types the Lua delegate factory
// registers, and the types their signatures name.
namespace Spine
{
    public class TrackEntry
    {
    }

    public class Event
    {
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public delegate void TrackEntryEventDelegate(TrackEntry trackEntry, Event e);
    }
}

namespace Spine.Unity
{
    public interface ISkeletonAnimation
    {
    }

    public class SkeletonRendererInstruction
    {
    }

    public class MeshGeneratorBuffers
    {
    }

    public delegate void UpdateBonesDelegate(ISkeletonAnimation animated);

    public delegate void MeshGeneratorDelegate(MeshGeneratorBuffers buffers);

    public class SkeletonRenderer : UnityEngine.MonoBehaviour
    {
        public delegate void SkeletonRendererDelegate(SkeletonRenderer skeletonRenderer);

        public delegate void InstructionDelegate(SkeletonRendererInstruction instruction);
    }
}
