// Stand-in for the Vcp framework, which no registry serves.
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Modularity;

public abstract class VcpModule
{
    /// <summary>
    /// The context the host gives the module before it configures its services.
    /// </summary>
    public ServiceConfigurationContext ServiceConfigurationContext { get; set; }

    public virtual void ConfigureServices(ServiceConfigurationContext context)
    {
    }

    public virtual void PostConfigureServices(ServiceConfigurationContext context)
    {
    }

    protected void Configure<TOptions>(Action<TOptions> configureOptions)
        where TOptions : class
    {
        ServiceConfigurationContext.Services.Configure(configureOptions);
    }
}
