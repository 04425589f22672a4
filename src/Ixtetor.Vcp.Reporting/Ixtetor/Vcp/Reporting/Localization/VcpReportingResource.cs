/*
 * Empty type used as the resource key for report display names.
 */
namespace Ixtetor.Vcp.Reporting.Localization
{
    public class VcpReportingResource
    {
    }
}
