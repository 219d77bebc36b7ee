// Stand-in for Plugin.Media: the camera and the gallery give back the picture the device names
// (CrossMedia.PhotoPath, stand-in only, set by the device's `photo PATH` command); with none named
// the user cancels and the answer is null.
using System;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum CameraDevice { Rear, Front }

    public class StoreCameraMediaOptions
    {
        public CameraDevice DefaultCamera { get; set; }
    }

    public class PickMediaOptions { }

    public class MediaFile : IDisposable
    {
        public MediaFile(string path) { Path = path; }
        public string Path { get; }
        public void Dispose() { }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>Stand-in only: the picture the user takes or picks next; null means the user cancels.</summary>
        public static string PhotoPath { get; set; }

        public static IMedia Current { get; } = new Media();

        class Media : IMedia
        {
            public bool IsCameraAvailable => true;
            public bool IsTakePhotoSupported => true;
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(Chosen());
            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(Chosen());
            static MediaFile Chosen() => PhotoPath == null ? null : new MediaFile(PhotoPath);
        }
    }
}
