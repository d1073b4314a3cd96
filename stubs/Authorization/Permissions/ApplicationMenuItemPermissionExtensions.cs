// Stand-in for the Vcp framework, which no registry serves.
using Ixtetor.Vcp.UI.Navigation;

namespace Ixtetor.Vcp.Authorization.Permissions;

public static class ApplicationMenuItemPermissionExtensions
{
    public static void RequirePermissions(this ApplicationMenuItem item, params string[] permissionNames)
    {
        item.RequiredPermissionNames.AddRange(permissionNames);
    }
}
