// Stand-in for the phone's speaker (not a real device): a played sound is written to standard error, so a run
// can see that it sounded.
using System;

namespace PelsaZa.Devices
{
    public static class Speaker
    {
        public static void Play(string sound)
        {
            Console.Error.WriteLine("[speaker] played sound: " + sound);
        }
    }
}
