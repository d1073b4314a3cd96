namespace Ixtetor.Vcp.UI.Navigation;

public static class VcpReportingApplicationMenuExtensions
{
    public static ApplicationMenuItem GetReportsMenu(this ApplicationMenu applicationMenu)
    {
        // Must equal ReportingMenuNames.Reports; the literal is repeated here rather than using
        // the constant.
        return applicationMenu.GetMenuItem("VcpReporting.Reports");
    }
    
    public static ApplicationMenuItem GetVcpReporting(this ApplicationMenu applicationMenu)
    {
        return applicationMenu.GetMenuItem("VcpReporting");
    }
}
