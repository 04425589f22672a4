/*
 * Empty module type that adds no behavior of its own.
 */
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Reporting
{
    public class VcpReportingDomainSharedModule : VcpModule
    {

    }
}
