/*
 * Contract for listing report groups, finding a report by name, and reading or saving its content
 * bytes.
 */
using System.Collections.Generic;

namespace Ixtetor.Vcp.Reporting
{
    public interface IVcpReportManager
    {
        List<VcpReportGroup> GetGroups(bool includeEmpty);

        VcpReportInfo FindReport(string name);

        byte[] GetContent(VcpReportInfo report);

        void SetContent(VcpReportInfo report, byte[] content);
    }
}
