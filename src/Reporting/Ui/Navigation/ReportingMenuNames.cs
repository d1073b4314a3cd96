/*
 * Menu item names for reporting, each built from Prefix; for example, Reports is
 * "VcpReporting.Reports".
 */
namespace Ixtetor.Vcp.Reporting.Ui.Navigation;

public static class ReportingMenuNames
{
    public const string Prefix = "VcpReporting";
    public const string Reports = Prefix + ".Reports";
    public const string ReportDesigner = Prefix + ".ReportDesigner";
    public const string ReportViewer = Prefix + ".ReportViewer";
}
