// Stand-in for the Vcp framework, which no registry serves.
namespace Ixtetor.Vcp.UI.Navigation;

public class VcpNavigationOptions
{
    /// <summary>
    /// The host runs these on each menu it builds, in list order.
    /// </summary>
    public MenuContributorList MenuContributors { get; } = new MenuContributorList();
}
