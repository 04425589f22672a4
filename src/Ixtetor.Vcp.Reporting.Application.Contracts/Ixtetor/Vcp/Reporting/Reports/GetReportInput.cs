/*
 * Request that names the report to fetch.
 */
namespace Ixtetor.Vcp.Reporting.Reports
{
    public class GetReportInput
    {
        public string Name { get; set; }
    }
}
