// Stand-in for the Plugin.Permissions package (3.x, enum API).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Plugin.Permissions.Abstractions;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Storage
    }

    public enum PermissionStatus
    {
        Denied,
        Granted,
        Unknown
    }

    public interface IPermissions
    {
        Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission);
        Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission);
        Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions);
    }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static IPermissions Current { get; } = new PermissionsImplementation();
    }

    /// <summary>
    /// The user's answer comes from MOBILEGATE_PERMISSION.
    /// </summary>
    public class PermissionsImplementation : IPermissions
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(Answer());
        }

        /// <summary>
        /// Android asks for a rationale once the user has denied the permission.
        /// </summary>
        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            return Task.FromResult(Answer() == PermissionStatus.Denied);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new Dictionary<Permission, PermissionStatus>();
            foreach (var permission in permissions)
                results[permission] = Answer();
            return Task.FromResult(results);
        }

        private static PermissionStatus Answer()
        {
            // MOBILEGATE_PERMISSION: Granted (also when unset), Denied or Unknown; any other value
            // makes the permission calls throw.
            var value = Environment.GetEnvironmentVariable("MOBILEGATE_PERMISSION");
            if (string.IsNullOrEmpty(value))
                return PermissionStatus.Granted;
            if (!Enum.TryParse(value, true, out PermissionStatus status) || !Enum.IsDefined(typeof(PermissionStatus), status))
                throw new InvalidOperationException($"Permission service failed: {value}");
            return status;
        }
    }
}
