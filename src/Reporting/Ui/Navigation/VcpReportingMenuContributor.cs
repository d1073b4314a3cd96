/*
 * Adds a fixed Reports entry to the menu named "Main", holding Report Designer and Report Viewer
 * children whose titles come from the reporting UI localization resource. Menus with any other
 * name are left untouched.
 */
using System.Threading.Tasks;
using Ixtetor.Vcp.Reporting.Localization.Resources;
using Ixtetor.Vcp.UI.Navigation;

namespace Ixtetor.Vcp.Reporting.Ui.Navigation;

public class VcpReportingMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private static async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        AddReportsMenus(context);
    }
        
    private static void AddReportsMenus(MenuConfigurationContext context)
    {
        // Keys such as "Menu:Reports" are resolved through the VcpReportingUiResource localizer to
        // give the displayed titles.
        var resource = context.GetLocalizer<VcpReportingUiResource>();
            
        var reportsMenu = new ApplicationMenuItem(
            ReportingMenuNames.Reports,
            resource["Menu:Reports"],
            icon: "fa fa-stream"
        );
            
        var reportDesignerMenu = new ApplicationMenuItem(
            ReportingMenuNames.ReportDesigner,
            resource["Menu:ReportDesigner"],
            icon: "fa fa-stream"
        );
            
        var reportViewerMenu = new ApplicationMenuItem(
            ReportingMenuNames.ReportViewer,
            resource["Menu:ReportViewer"],
            icon: "fa fa-stream"
        );
            
        // The children are attached before the parent goes into the main menu, so the Reports item
        // arrives complete with both sub-items.
        reportsMenu.AddItem(reportDesignerMenu);
        reportsMenu.AddItem(reportViewerMenu);
            
        context.Menu.AddItem(reportsMenu);
    }
}
