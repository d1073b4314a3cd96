using Ixtetor.Vcp.Modularity;
using Microsoft.Extensions.DependencyInjection;

namespace Ixtetor.Vcp.Reporting;

public class VcpReportingUiModule : VcpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        // Resolves VcpReportingUiResource texts from the resx embedded beside it.
        context.Services.AddLocalization();
    }
}
