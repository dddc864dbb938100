// Stand-in of the NuGet package Xam.Plugin.Media: the phone's camera and photo picker. The photo
// handed back is a file whose path the user answers on the phone's screen; an empty answer is a
// cancel. Like the real camera and picker, they first need the user's permission.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Stubs;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium
    }

    public class StoreCameraMediaOptions
    {
        public bool SaveToAlbum { get; set; }
        public PhotoSize PhotoSize { get; set; }
        public int CompressionQuality { get; set; }
        public string Directory { get; set; }
        /// <summary>File name the photo is saved under.</summary>
        public string Name { get; set; }
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);
    }

    public class MediaPermissionException : Exception
    {
        public MediaPermissionException(params Permission[] permissions)
            : base(string.Join(", ", permissions) + " permission(s) are required.")
        {
        }
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation
    {
        public Task<bool> Initialize() => Task.FromResult(true);

        public async Task<MediaFile> PickPhotoAsync()
        {
            await Require(Permission.Storage);
            var path = await Phone.Ask("Galería", "Ruta de la foto que eliges (vacío = cancelar)", null, true);
            return string.IsNullOrWhiteSpace(path) ? null : new MediaFile(path.Trim());
        }

        /// <summary>The photo "taken" is saved under options.Directory/options.Name, as the camera does.</summary>
        public async Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
        {
            await Require(Permission.Camera, Permission.Storage);
            var path = await Phone.Ask("Cámara", "Ruta de la foto que tomas (vacío = cancelar)", null, true);
            if (string.IsNullOrWhiteSpace(path))
            {
                return null;
            }
            path = path.Trim();
            if (!string.IsNullOrEmpty(options?.Name))
            {
                var folder = Path.Combine(Path.GetTempPath(), "Pictures", options.Directory ?? "");
                Directory.CreateDirectory(folder);
                var saved = Path.Combine(folder, options.Name);
                File.Copy(path, saved, true);
                path = saved;
            }
            if (options != null && options.SaveToAlbum)
            {
                Phone.Show("camera: photo saved to the album: " + path);
            }
            return new MediaFile(path);
        }

        static async Task Require(params Permission[] permissions)
        {
            var results = await CrossPermissions.Current.RequestPermissionsAsync(permissions);
            foreach (var status in results.Values)
            {
                if (status != PermissionStatus.Granted)
                {
                    throw new MediaPermissionException(permissions);
                }
            }
        }
    }
}
