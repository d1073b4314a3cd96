/*
 * Builds menus through Program.BuildMenuAsync with chosen report groups and checks what the
 * reporting contributors add. The tests pin down the Main menu's reports item with its designer
 * and viewer children, the URL, icon and permissions of each report item, and how groups that
 * share a name merge. They also check that menus with other names are left alone.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ixtetor.Vcp.Reporting.Localization.Resources;
using Ixtetor.Vcp.UI.Navigation;
using ReportingMenu;
using Xunit;

namespace Ixtetor.Vcp.Reporting.Tests;

public class ReportingMenuTests
{
    [Fact]
    public async Task MainMenuGetsReportsWithDesignerAndViewer()
    {
        var menu = await Program.BuildMenuAsync("Main", new List<VcpReportGroup>());

        // With no groups, the Main menu gets exactly one top item, the reports item, with the
        // designer and viewer items below it in that order.
        var reports = Assert.Single(menu.Items);
        Assert.Equal(("VcpReporting.Reports", "Reports", "fa fa-stream"), (reports.Name, reports.DisplayName, reports.Icon));
        Assert.Equal(
            new[] { ("VcpReporting.ReportDesigner", "Report designer"), ("VcpReporting.ReportViewer", "Report viewer") },
            reports.Items.Select(x => (x.Name, x.DisplayName)));
    }

    [Fact]
    public async Task OtherMenusAreLeftUntouched()
    {
        // A menu with a name other than "Main" gets neither items nor menu groups, even when
        // groups are configured.
        var menu = await Program.BuildMenuAsync("Admin", new List<VcpReportGroup> { new VcpReportGroup { Name = "Sales" } });

        Assert.Empty(menu.Items);
        Assert.Empty(menu.Groups);
    }

    [Fact]
    public async Task ReportsLandUnderTheirGroupItem()
    {
        var menu = await Program.BuildMenuAsync("Main", new List<VcpReportGroup>
        {
            new VcpReportGroup
            {
                Name = "Sales",
                Reports = new List<VcpReport>
                {
                    new VcpReport { Name = "Monthly", PermissionName = "Reporting.Sales", Icon = "calendar" },
                    new VcpReport { Name = "Customers", PermissionName = " " }
                }
            }
        });

        var sales = menu.GetReportsMenu().GetMenuItem("Sales");
        var monthly = sales.GetMenuItem("Monthly");
        // The URL is "/vcp/reporting/viewer/" plus the report name, the icon gets the "fa fa-"
        // prefix, and GroupName is the name of the report's group.
        Assert.Equal(("/vcp/reporting/viewer/Monthly", "fa fa-calendar", "Sales"), (monthly.Url, monthly.Icon, monthly.GroupName));
        Assert.Equal(new[] { "Reporting.Sales" }, monthly.RequiredPermissionNames);
        var customers = sales.GetMenuItem("Customers");
        // Customers has no icon, so GetIconOrDefault gives "file-alt", shown here as "fa
        // fa-file-alt"; its permission name " " is whitespace only and adds no required
        // permission.
        Assert.Equal("fa fa-file-alt", customers.Icon);
        Assert.Empty(customers.RequiredPermissionNames);
    }

    [Fact]
    public async Task GroupsOfOneNameMergeIntoOneGroupItem()
    {
        var menu = await Program.BuildMenuAsync("Main", new List<VcpReportGroup>
        {
            new VcpReportGroup { Name = "Sales", Icon = "chart-line", Reports = new List<VcpReport> { new VcpReport { Name = "Monthly" } } },
            new VcpReportGroup { Name = "Sales", Icon = "coins", Reports = new List<VcpReport> { new VcpReport { Name = "Yearly" } } },
            new VcpReportGroup { Name = "Stock" },
            new VcpReportGroup { Name = "Menu:Reports", LocalizationResourceName = typeof(VcpReportingUiResource).AssemblyQualifiedName }
        });

        // menu.Groups keeps one entry for each configured group, duplicates included, even though
        // the reports item merges them.
        Assert.Equal(
            new[] { ("Sales", "Sales"), ("Sales", "Sales"), ("Stock", "Stock"), ("Menu:Reports", "Reports") },
            menu.Groups.Select(x => (x.Name, x.DisplayName)));
        // Skip(2) passes over the designer and viewer items, which come before the group items.
        var groupItems = menu.GetReportsMenu().Items.Skip(2).ToList();
        // The merged Sales item keeps the first group's icon (chart-line, not coins), and groups
        // without an icon get "fa fa-layer-group".
        Assert.Equal(
            new[] { ("Sales", "fa fa-chart-line"), ("Stock", "fa fa-layer-group"), ("Menu:Reports", "fa fa-layer-group") },
            groupItems.Select(x => (x.Name, x.Icon)));
        // The reports of both Sales groups end up under the one item, in configuration order.
        Assert.Equal(new[] { "Monthly", "Yearly" }, groupItems[0].Items.Select(x => x.Name));
        // Because its resource name points at VcpReportingUiResource, "Menu:Reports" is localized
        // to "Reports"; groups without a resource name show their name as it is.
        Assert.Equal("Reports", groupItems[2].DisplayName);
    }

    [Fact]
    public async Task LookupsFindTheirItems()
    {
        var menu = await Program.BuildMenuAsync("Main", new List<VcpReportGroup>());
        // Added after the build, so it sits after the reports item and GetReportsMenu still
        // returns the item at index 0.
        var vcpReporting = new ApplicationMenuItem("VcpReporting", "Reporting");
        menu.AddItem(vcpReporting);

        Assert.Same(menu.Items[0], menu.GetReportsMenu());
        Assert.Same(vcpReporting, menu.GetVcpReporting());
    }
}
