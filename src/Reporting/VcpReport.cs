using Ixtetor.Vcp.Localization;

namespace Ixtetor.Vcp.Reporting;

public class VcpReport : IVcpReport
{
    public string Name { get; set; }

    public string PermissionName { get; set; }

    public string Icon { get; set; }

    public LocalizableString GetDisplayName()
    {
        return LocalizableString.Create(Name);
    }

    /// <summary>
    /// The icon without the "fa fa-" prefix, which the menu contributor adds.
    /// </summary>
    public string GetIconOrDefault()
    {
        return string.IsNullOrWhiteSpace(Icon) ? "file-alt" : Icon;
    }
}
