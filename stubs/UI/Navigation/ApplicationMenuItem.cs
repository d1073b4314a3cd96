// Stand-in for the Vcp framework, which no registry serves.
using System.Collections.Generic;

namespace Ixtetor.Vcp.UI.Navigation;

public class ApplicationMenuItem : MenuItemContainer
{
    public string DisplayName { get; }

    public string Url { get; }

    public string Icon { get; }

    public string GroupName { get; }

    public List<string> RequiredPermissionNames { get; } = new List<string>();

    public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null, string groupName = null)
        : base(name)
    {
        DisplayName = displayName;
        Url = url;
        Icon = icon;
        GroupName = groupName;
    }
}
