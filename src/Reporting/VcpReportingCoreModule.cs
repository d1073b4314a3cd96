/*
 * Registers VcpReportManager as a transient IVcpReportManager, so each resolution creates a new
 * manager over the configured options.
 */
using Ixtetor.Vcp.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Reporting;

public class VcpReportingCoreModule : VcpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddTransient<IVcpReportManager, VcpReportManager>();
    }
}
