/*
 * Keeps a report catalog read once from configuration, plus an in-memory store of content bytes
 * keyed by the very objects FindReport returns.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Configuration;

namespace Ixtetor.Vcp.Reporting
{
    public class VcpReportManager : IVcpReportManager
    {
        private readonly List<VcpReportGroup> _groups;

        private readonly ConcurrentDictionary<VcpReportInfo, byte[]> _contents = new();

        public VcpReportManager(IConfiguration configuration)
        {
            // A missing Reporting:Groups section yields an empty catalog rather than null.
            _groups = configuration.GetSection("Reporting:Groups").Get<List<VcpReportGroup>>() ?? new();
        }

        public List<VcpReportGroup> GetGroups(bool includeEmpty)
        {
            return _groups.Where(x => includeEmpty || x.Reports.Count > 0).ToList();
        }

        public VcpReportInfo FindReport(string name)
        {
            // Returns the first case-insensitive match in configuration order, so "INVOICE" finds
            // "Invoice", and null when nothing matches.
            return _groups.SelectMany(x => x.Reports).FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public byte[] GetContent(VcpReportInfo report)
        {
            // Null until content is saved. Only objects from FindReport match, since the keys
            // compare by reference.
            return _contents.GetValueOrDefault(report);
        }

        public void SetContent(VcpReportInfo report, byte[] content)
        {
            _contents[report] = content;
        }
    }
}
