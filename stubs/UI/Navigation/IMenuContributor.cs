// Stand-in for the Vcp framework, which no registry serves.
using System.Threading.Tasks;

namespace Ixtetor.Vcp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}
