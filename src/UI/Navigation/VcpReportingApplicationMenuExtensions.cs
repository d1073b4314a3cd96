/*
 * Shortcuts for fetching reporting items from the application menu by fixed name.
 */
using Ixtetor.Vcp.Reporting.Ui.Navigation;

namespace Ixtetor.Vcp.UI.Navigation;

public static class VcpReportingApplicationMenuExtensions
{
    public static ApplicationMenuItem GetReportsMenu(this ApplicationMenu applicationMenu)
    {
        return applicationMenu.GetMenuItem(ReportingMenuNames.Reports);
    }
    
    /// <summary>
    /// "VcpReporting" equals ReportingMenuNames.Prefix, the root of the names, not the Reports item
    /// returned by GetReportsMenu.
    /// </summary>
    public static ApplicationMenuItem GetVcpReporting(this ApplicationMenu applicationMenu)
    {
        return applicationMenu.GetMenuItem("VcpReporting");
    }
}
