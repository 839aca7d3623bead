// Stand-in for the phone's speaker (not a real device): a played sound is written to standard error and
// kept in Played, so a run or a test can see that it sounded.
using System;
using System.Collections.Generic;

namespace PelsaZa.Devices
{
    public static class Speaker
    {
        static readonly List<string> played = new List<string>();

        /// <summary>The sounds played so far, oldest first.</summary>
        public static IReadOnlyList<string> Played
        {
            get { lock (played) return played.ToArray(); }
        }

        public static void Play(string sound)
        {
            lock (played)
            {
                played.Add(sound);
            }
            Console.Error.WriteLine("[speaker] played sound: " + sound);
        }
    }
}
