// Stand-in for the Unity engine's audio mixer asset (UnityEngine.Audio.AudioMixer): it mixes nothing.
namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
    }
}
