/*
 * Module for the reporting application contracts. Its dependency list makes the module system load
 * the abstractions, shared domain, DDD application contracts and authorization modules first.
 */
using Ixtetor.Vcp.Application;
using Ixtetor.Vcp.Authorization;
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Reporting
{
    [DependsOn(
        typeof(VcpReportingAbstractionsModule),
        typeof(VcpReportingDomainSharedModule),
        typeof(VcpDddApplicationContractsModule),
        typeof(VcpAuthorizationModule)
        )]
    public class VcpReportingApplicationContractsModule : VcpModule
    {

    }
}
