// Stand-in for the Vcp framework, which no registry serves.
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;

namespace Ixtetor.Vcp.UI.Navigation;

public class MenuConfigurationContext
{
    public ApplicationMenu Menu { get; }

    public IServiceProvider ServiceProvider { get; }

    public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        ServiceProvider = serviceProvider;
    }

    public IStringLocalizer<T> GetLocalizer<T>()
    {
        return ServiceProvider.GetRequiredService<IStringLocalizer<T>>();
    }
}
