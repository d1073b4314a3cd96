/*
 * Supplies the configured report groups asynchronously.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.Reporting;

public interface IVcpReportManager
{
    Task<List<VcpReportGroup>> GetGroupsAsync();
}
