using System.Collections.Generic;
using Ixtetor.Vcp.Localization;

namespace Ixtetor.Vcp.Reporting;

public class VcpReportGroup
{
    public string Name { get; set; }

    public string ModuleName { get; set; }

    /// <summary>
    /// The assembly-qualified name of the resource type that localizes <see cref="Name"/>; null shows the name as it is.
    /// </summary>
    public string LocalizationResourceName { get; set; }

    public string Icon { get; set; }

    public List<VcpReport> Reports { get; set; } = new List<VcpReport>();

    public LocalizableString GetDisplayName()
    {
        return LocalizableString.Create(Name, LocalizationResourceName);
    }

    public string GetIconOrNull()
    {
        return string.IsNullOrWhiteSpace(Icon) ? null : Icon;
    }
}
