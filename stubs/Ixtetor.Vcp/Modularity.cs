// Stands in for the Vcp framework's modules: written from what the reporting module calls.
using System;
using Ixtetor.Vcp.Modularity;

namespace Ixtetor.Vcp.Modularity
{
    public class VcpModule
    {
    }

    public class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(params Type[] dependedTypes)
        {
        }
    }
}

namespace Ixtetor.Vcp.Application
{
    public class VcpDddApplicationContractsModule : VcpModule
    {
    }
}

namespace Ixtetor.Vcp.Authorization
{
    public class VcpAuthorizationModule : VcpModule
    {
    }
}
