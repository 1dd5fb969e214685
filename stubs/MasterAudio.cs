// Stand-in for the MasterAudio library (DarkTonic.MasterAudio): sound is not rebuilt, so a played
// sound prints its name, unless everything is muted.
using UnityEngine;

namespace DarkTonic.MasterAudio
{
    public class MasterAudio : MonoBehaviour
    {
        public static bool IsMuted { get; private set; }
        public static void PlaySound(string soundName) => PlaySound(soundName, 1f);
        public static void PlaySound(string soundName, float volume)
        {
            if (!IsMuted) Engine.Print("sound: " + soundName);
        }
        public static void MuteEverything() => IsMuted = true;
        public static void UnmuteEverything() => IsMuted = false;
    }
}
