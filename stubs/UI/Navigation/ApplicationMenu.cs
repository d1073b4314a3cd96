// Stand-in for the Vcp framework, which no registry serves.
using System.Collections.Generic;

namespace Ixtetor.Vcp.UI.Navigation;

public class ApplicationMenu : MenuItemContainer
{
    public List<ApplicationMenuGroup> Groups { get; } = new List<ApplicationMenuGroup>();

    public ApplicationMenu(string name)
        : base(name)
    {
    }

    public void AddGroup(ApplicationMenuGroup group)
    {
        Groups.Add(group);
    }
}
