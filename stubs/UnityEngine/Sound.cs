// Stand-in for the Unity engine: clips and sources. Nothing is heard; the host is told which
// clips started.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        static readonly List<string> started = new List<string>();
        public AudioClip clip;

        public void Play()
        {
            if (clip != null)
                started.Add(clip.name);
        }

        public void Stop() { }

        /// <summary>The names of the clips started since the last call.</summary>
        public static List<string> TakeStarted()
        {
            List<string> names = new List<string>(started);
            started.Clear();
            return names;
        }
    }
}
