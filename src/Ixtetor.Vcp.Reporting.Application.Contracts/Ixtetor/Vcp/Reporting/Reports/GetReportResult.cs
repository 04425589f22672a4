/*
 * Pairs a report's info with its raw content bytes.
 */
namespace Ixtetor.Vcp.Reporting.Reports
{
    public class GetReportResult
    {
        public VcpReportInfo Report { get; set; }

        public byte[] Content { get; set; }
    }
}
