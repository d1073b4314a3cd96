namespace Ixtetor.Vcp.Reporting.Localization.Resources;

/// <summary>
/// Marker type of the texts in VcpReportingUiResource.resx beside it.
/// </summary>
public class VcpReportingUiResource
{
}
