// Stand-in for the Vcp framework, which no registry serves.
using System.Collections.Generic;

namespace Ixtetor.Vcp.UI.Navigation;

public class MenuContributorList : List<IMenuContributor>
{
    public void AddLast(IMenuContributor contributor)
    {
        Add(contributor);
    }
}
