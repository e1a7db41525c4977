// Stand-in for the Unity engine: not the engine itself, only what the game's scripts call, so that
// they run for real on .NET. See README.md. No sound is made: a source logs and keeps what it plays.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A placeholder clip: a name only.</summary>
    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        /// <summary>What this source has played, one name a play, oldest first.</summary>
        public readonly List<string> played = new List<string>();

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Record(clip, loop ? "loops" : "plays");
        }

        public void Stop()
        {
            isPlaying = false;
            Debug.Log("[sound] " + name + " stops");
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Record(oneShot, "plays");
        }

        private void Record(AudioClip played, string how)
        {
            string clipName = played == null ? "nothing" : played.name;
            this.played.Add(clipName);
            Debug.Log("[sound] " + name + " " + how + " " + clipName);
        }

        internal override Component CloneComponent()
        {
            return new AudioSource { clip = clip, loop = loop, enabled = enabled };
        }
    }
}
