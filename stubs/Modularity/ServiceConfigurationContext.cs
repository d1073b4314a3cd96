// Stand-in for the Vcp framework, which no registry serves.
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Modularity;

public class ServiceConfigurationContext
{
    public IServiceCollection Services { get; }

    public ServiceConfigurationContext(IServiceCollection services)
    {
        Services = services;
    }
}
