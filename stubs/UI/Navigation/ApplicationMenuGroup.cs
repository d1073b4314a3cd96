// Stand-in for the Vcp framework, which no registry serves.
namespace Ixtetor.Vcp.UI.Navigation;

public class ApplicationMenuGroup
{
    public string Name { get; }

    public string DisplayName { get; }

    public ApplicationMenuGroup(string name, string displayName)
    {
        Name = name;
        DisplayName = displayName;
    }
}
