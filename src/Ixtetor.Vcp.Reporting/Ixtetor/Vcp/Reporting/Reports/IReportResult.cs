/*
 * Empty marker interface that declares no members.
 */
namespace Ixtetor.Vcp.Reporting.Reports
{
    public interface IReportResult
    {
    }
}
