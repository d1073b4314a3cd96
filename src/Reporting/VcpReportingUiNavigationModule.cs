/*
 * Registers both reporting menu contributors. The static Reports items are added during
 * ConfigureServices. The per-report contributor is added in PostConfigureServices through AddLast,
 * placing it after the contributor whose items it looks up.
 */
using Ixtetor.Vcp.Modularity;
using Ixtetor.Vcp.Reporting.Ui.Navigation;
using Ixtetor.Vcp.UI.Navigation;

namespace Ixtetor.Vcp.Reporting;

[DependsOn(typeof(VcpUiNavigationModule), typeof(VcpReportingCoreModule), typeof(VcpReportingUiModule))]
public class VcpReportingUiNavigationModule : VcpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<VcpNavigationOptions>(options =>
        {
            options.MenuContributors.Add(new VcpReportingMenuContributor());
        });
    }
    
    public override void PostConfigureServices(ServiceConfigurationContext context)
    {
        Configure<VcpNavigationOptions>(options =>
        {
            options.MenuContributors.AddLast(new VcpReportingReportsMenuContributor());
        }); 
    }
}
