/*
 * Holds the report groups that the manager returns; the host fills this list through options
 * configuration.
 */
using System.Collections.Generic;

namespace Ixtetor.Vcp.Reporting;

public class VcpReportingOptions
{
    public List<VcpReportGroup> Groups { get; } = new List<VcpReportGroup>();
}
