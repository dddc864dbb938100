// Stand-in of the NuGet package Plugin.Permissions: the phone's runtime permissions. A request
// for a permission not yet granted asks the user on the phone's screen; the answer holds for the
// rest of the run.
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;
using Stubs;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Camera,
        Location,
        Microphone,
        Photos,
        Storage
    }

    /// <summary>
    /// This stub's statuses lack Unknown, so a permission that was never asked reads as Denied. The
    /// plugin reports Unknown in that case.
    /// </summary>
    public enum PermissionStatus
    {
        Denied,
        Granted
    }
}

namespace Plugin.Permissions
{
    public abstract class BasePermission
    {
        protected BasePermission(Permission permission)
        {
            Permission = permission;
        }

        public Permission Permission { get; }
    }

    public class LocationPermission : BasePermission
    {
        public LocationPermission() : base(Permission.Location)
        {
        }
    }

    public static class CrossPermissions
    {
        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();
    }

    public class PermissionsImplementation
    {
        const string Allow = "Permitir";
        const string Deny = "Denegar";

        readonly Dictionary<Permission, PermissionStatus> answers = new Dictionary<Permission, PermissionStatus>();

        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(Status(permission));
        }

        public Task<PermissionStatus> CheckPermissionStatusAsync<T>() where T : BasePermission, new()
        {
            return CheckPermissionStatusAsync(new T().Permission);
        }

        public Task<PermissionStatus> RequestPermissionAsync<T>() where T : BasePermission, new()
        {
            return RequestAsync(new T().Permission);
        }

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in permissions)
            {
                results[permission] = await RequestAsync(permission);
            }
            return results;
        }

        /// <summary>True once the user has denied the permission, as Android reports it.</summary>
        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            lock (answers)
            {
                return Task.FromResult(answers.TryGetValue(permission, out var status) && status == PermissionStatus.Denied);
            }
        }

        PermissionStatus Status(Permission permission)
        {
            lock (answers)
            {
                return answers.TryGetValue(permission, out var status) ? status : PermissionStatus.Denied;
            }
        }

        async Task<PermissionStatus> RequestAsync(Permission permission)
        {
            if (Status(permission) == PermissionStatus.Granted)
            {
                return PermissionStatus.Granted;
            }
            var answer = await Phone.Ask("Permiso", "La app pide acceso a: " + Describe(permission), new[] { Allow, Deny });
            var status = string.Equals(answer?.Trim(), Allow, System.StringComparison.OrdinalIgnoreCase)
                ? PermissionStatus.Granted
                : PermissionStatus.Denied;
            lock (answers)
            {
                answers[permission] = status;
            }
            return status;
        }

        static string Describe(Permission permission)
        {
            switch (permission)
            {
                case Permission.Camera: return "cámara";
                case Permission.Location: return "ubicación";
                case Permission.Microphone: return "micrófono";
                case Permission.Photos: return "fotos";
                default: return "almacenamiento";
            }
        }
    }
}
