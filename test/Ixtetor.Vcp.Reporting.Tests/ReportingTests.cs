using Ixtetor.Vcp.Reporting.Permissions;
using Xunit;

namespace Ixtetor.Vcp.Reporting
{
    public class ReportingTests
    {
        [Fact]
        public void GetAll_returns_the_permission_names()
        {
            Assert.Equal(new[] { "VcpReporting", "Reports", "Reports.Design" }, VcpReportingPermissions.GetAll());
        }
    }
}
