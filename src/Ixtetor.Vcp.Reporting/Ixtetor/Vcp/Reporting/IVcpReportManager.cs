using System.Collections.Generic;

namespace Ixtetor.Vcp.Reporting
{
    public interface IVcpReportManager
    {
        List<VcpReportGroup> GetGroups(bool includeEmpty);
    }
}
