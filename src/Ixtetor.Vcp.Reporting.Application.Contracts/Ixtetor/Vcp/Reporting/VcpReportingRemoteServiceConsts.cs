/*
 * Names the reporting remote service; the two constants differ only in letter case.
 */
namespace Ixtetor.Vcp.Reporting
{
    public class VcpReportingRemoteServiceConsts
    {
        public const string RemoteServiceName = "VcpReporting";

        public const string ModuleName = "vcpReporting";
    }
}
