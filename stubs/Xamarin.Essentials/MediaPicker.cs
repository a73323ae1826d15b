// Stand-in for Xamarin.Essentials' MediaPicker: the user "picks" the file named by FENTALIA_PICK_PHOTO; unset means cancelled.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
        }

        public string FullPath { get; }

        public string FileName => Path.GetFileName(FullPath);
    }

    public static class MediaPicker
    {
        public static Task<FileResult> PickPhotoAsync()
        {
            var path = Environment.GetEnvironmentVariable("FENTALIA_PICK_PHOTO");
            return Task.FromResult(string.IsNullOrEmpty(path) ? null : new FileResult(path));
        }
    }
}
