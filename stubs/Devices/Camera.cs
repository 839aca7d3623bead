// Stand-in for the phone's camera and photo library (not a real device): each hands back the path of a picture
// file that the environment names (PELSAZA_CAMERA_PHOTO, PELSAZA_LIBRARY_PHOTO); by default the sample-photo.png
// shipped beside this assembly. An empty path stands for "the officer took/chose none".
using System;
using System.IO;

namespace PelsaZa.Devices
{
    public static class Camera
    {
        /// <summary>The picture the camera takes; empty: none taken.</summary>
        public static string PhotoPath { get; } = Setting("PELSAZA_CAMERA_PHOTO");

        /// <summary>The path of the taken picture; null when none was taken.</summary>
        public static string TakePhoto()
        {
            return string.IsNullOrEmpty(PhotoPath) ? null : PhotoPath;
        }

        internal static string Setting(string variable)
        {
            string value = Environment.GetEnvironmentVariable(variable);
            return value ?? Path.Combine(AppContext.BaseDirectory, "sample-photo.png");
        }
    }

    public static class PhotoLibrary
    {
        /// <summary>The picture the officer picks; empty: none picked.</summary>
        public static string PhotoPath { get; } = Camera.Setting("PELSAZA_LIBRARY_PHOTO");

        /// <summary>The path of the picked picture; null when none was picked.</summary>
        public static string PickPhoto()
        {
            return string.IsNullOrEmpty(PhotoPath) ? null : PhotoPath;
        }
    }
}
