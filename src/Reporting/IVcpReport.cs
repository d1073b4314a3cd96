/*
 * Read-only view of a report that menu building uses: its name, permission, display name and icon.
 */
using Ixtetor.Vcp.Localization;

namespace Ixtetor.Vcp.Reporting;

public interface IVcpReport
{
    string Name { get; }

    string PermissionName { get; }

    LocalizableString GetDisplayName();

    string GetIconOrDefault();
}
