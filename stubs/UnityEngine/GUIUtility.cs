// Stand-in for the Unity engine's GUIUtility: the system clipboard, held in memory.
namespace UnityEngine
{
    public static class GUIUtility
    {
        public static string systemCopyBuffer { get; set; } = string.Empty;
    }
}
