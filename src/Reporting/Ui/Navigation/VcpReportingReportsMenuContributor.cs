/*
 * Fills the existing Reports menu with report links fetched from IVcpReportManager. For each
 * report group it registers a menu group, then finds or creates a child item named after the group
 * under Reports. It appends one viewer link per report beneath that child. Looking names up before
 * adding lets repeated group names share one item.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Ixtetor.Vcp.Authorization.Permissions;
using Ixtetor.Vcp.Localization;
using Ixtetor.Vcp.Reporting.Localization.Resources;
using Ixtetor.Vcp.UI.Navigation;

namespace Ixtetor.Vcp.Reporting.Ui.Navigation;

public class VcpReportingReportsMenuContributor : IMenuContributor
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
        // GetReportsMenus needs the items that VcpReportingMenuContributor creates, so this
        // contributor has to run after that one.
        var (reportsMenu, reportDesignerMenu, reportViewerMenu) = GetReportsMenus(context);
        var stringLocalizerFactory = context.ServiceProvider.GetRequiredService<IStringLocalizerFactory>();
        var reportsService = context.ServiceProvider.GetRequiredService<IVcpReportManager>();
        var reportGroups = await reportsService.GetGroupsAsync();
            
        foreach (var group in reportGroups)
        {
            var reportGroupMenu = GetOrAddReportMenuParent(context, reportsMenu, group, stringLocalizerFactory);
                
            foreach (var report in group.Reports)
            {
                // Each report lands under its group item inside Reports, not under the viewer entry.
                AddReportMenu(reportDesignerMenu, reportGroupMenu, group, report, stringLocalizerFactory);
            }
        }
    }

    private static ApplicationMenuItem GetOrAddReportMenuParent(MenuConfigurationContext context, ApplicationMenuItem reportsMenu, VcpReportGroup group, IStringLocalizerFactory stringLocalizerFactory)
    {
        // Registers a menu group under the group's name; the report items later carry the same
        // group.Name as their groupName.
        context.Menu.AddGroup(new ApplicationMenuGroup(group.Name, group.GetDisplayName().Localize(stringLocalizerFactory)));

        // Group items are keyed by group.Name under Reports. When the group has no icon, the
        // default "layer-group" becomes "fa fa-layer-group" in AddMenu.
        return GetOrAddReportMenuParent(reportsMenu, group.Name, group.GetDisplayName().Localize(stringLocalizerFactory), group.GetIconOrNull());
    }
        
    private static (ApplicationMenuItem, ApplicationMenuItem) GetOrAddModuleReportMenuParent(MenuConfigurationContext context, VcpReportGroup group, IStringLocalizerFactory stringLocalizerFactory)
    {
        context.Menu.AddGroup(new ApplicationMenuGroup(group.Name, group.GetDisplayName().Localize(stringLocalizerFactory)));

        var resource = context.GetLocalizer<VcpReportingUiResource>();
            
        // A blank or whitespace ModuleName falls back to "Reports", which also becomes the name of
        // the top-level item looked up or created next.
        var moduleName = string.IsNullOrWhiteSpace(group.ModuleName) ? "Reports" : group.ModuleName;

        var moduleMenu = context.Menu.GetMenuItemOrNull(moduleName);
            
        if (moduleMenu == null)
        {
            moduleMenu = new ApplicationMenuItem(
                moduleName,
                LocalizableString.Create(moduleName, group.LocalizationResourceName).Localize(stringLocalizerFactory),
                icon: "fa fa-layer-group"
            );
                
            context.Menu.AddItem(moduleMenu);
        }

        // The intermediate item is named after the module; for example, module "Sales" gives
        // "Sales.Reports". The group item goes beneath it, and the tuple returns the module item
        // and that group item.
        var moduleReportsMenu = GetOrAddReportMenuParent(moduleMenu, moduleName + ".Reports", resource["Menu:Reports"]);
            
        return (moduleMenu, GetOrAddReportMenuParent(moduleReportsMenu, group.Name, group.GetDisplayName().Localize(stringLocalizerFactory), group.GetIconOrNull()));
    }

    private static ApplicationMenuItem GetOrAddReportMenuParent(ApplicationMenuItem parentMenu, string name, string displayName, string icon = null)
    {
        return GetOrAddMenu(
            parentMenu,
            name,
            displayName,
            icon: icon ?? "layer-group"
        );
    }

    private static void AddReportMenu(
        ApplicationMenuItem reportDesignerMenu,
        ApplicationMenuItem reportGroupMenu,
        VcpReportGroup group,
        IVcpReport report,
        IStringLocalizerFactory stringLocalizerFactory)
    {
        // Each report links to the viewer route by its name; for example, report "Invoices" gives
        // "/vcp/reporting/viewer/Invoices". It also requires its PermissionName when one is set.
        AddMenu(
            reportGroupMenu,
            report.Name,
            report.GetDisplayName().Localize(stringLocalizerFactory),
            $"/vcp/reporting/viewer/{report.Name}",
            report.GetIconOrDefault(),
            group.Name,
            new[] { report.PermissionName });
    }

    private static ApplicationMenuItem GetOrAddMenu(
        ApplicationMenuItem parentMenu,
        string name,
        string displayName,
        string url = null,
        string icon = null,
        string groupName = null,
        params string[] permissionNames)
    {
        // The search covers only parentMenu's own children. An existing match is returned as is,
        // with its display name, icon and url left unchanged.
        var result = parentMenu.GetMenuItemOrNull(name);

        if (result == null)
        {
            result = AddMenu(parentMenu, name, displayName, url, icon, groupName, permissionNames);
        }

        return result;
    }
    
    private static ApplicationMenuItem AddMenu(
        ApplicationMenuItem parentMenu,
        string name,
        string displayName,
        string url = null,
        string icon = null,
        string groupName = null,
        params string[] permissionNames)
    {
        // Unlike GetOrAddMenu, this always creates a new item without checking for an existing
        // name. Icons are passed bare, so "layer-group" becomes "fa fa-layer-group".
        var item = new ApplicationMenuItem(
            name,
            displayName,
            url,
            icon: "fa fa-" + icon,
            groupName: groupName
        );

        // Null or whitespace names are dropped. For example, a report without a PermissionName
        // yields { null }, which filters to an empty array, so the item gets no permission
        // requirement.
        permissionNames = permissionNames?.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray();
            
        if (permissionNames != null && permissionNames.Length > 0)
        {
            item.RequirePermissions(permissionNames);
        }
            
        parentMenu.AddItem(item);

        return item;
    }

    private static (ApplicationMenuItem, ApplicationMenuItem, ApplicationMenuItem) GetReportsMenus(MenuConfigurationContext context)
    {
        var reportsMenu = context.Menu.GetReportsMenu();
        var reportDesignerMenu = reportsMenu.GetMenuItem(ReportingMenuNames.ReportDesigner);
        var reportViewerMenu = reportsMenu.GetMenuItem(ReportingMenuNames.ReportViewer);
        return (reportsMenu, reportDesignerMenu, reportViewerMenu);
    }
}
