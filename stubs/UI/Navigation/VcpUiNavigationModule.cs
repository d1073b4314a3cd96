// Stand-in for the Vcp framework, which no registry serves.
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.UI.Navigation;

public class VcpUiNavigationModule : VcpModule
{
}
