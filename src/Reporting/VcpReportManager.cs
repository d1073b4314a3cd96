/*
 * Serves the report groups from VcpReportingOptions, which it reads once at construction. It
 * returns the options' own list in an already completed task, so callers see the same list the
 * options hold.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;

namespace Ixtetor.Vcp.Reporting;

public class VcpReportManager : IVcpReportManager
{
    private readonly VcpReportingOptions _options;

    public VcpReportManager(IOptions<VcpReportingOptions> options)
    {
        _options = options.Value;
    }

    public Task<List<VcpReportGroup>> GetGroupsAsync()
    {
        return Task.FromResult(_options.Groups);
    }
}
