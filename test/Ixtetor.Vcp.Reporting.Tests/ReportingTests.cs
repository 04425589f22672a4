/*
 * Integration tests that start the host in memory through WebApplicationFactory. They check the
 * permission tree, the report routes, bearer-token authorization and the services resolved
 * in-process. xUnit builds a new instance per test, so each test gets its own host and its own
 * saved contents.
 */
using System.Net;
using System.Net.Http.Json;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Authorization.Permissions;
using Ixtetor.Vcp.Content;
using Ixtetor.Vcp.Reporting.GlobalFeatures;
using Ixtetor.Vcp.Reporting.Permissions;
using Ixtetor.Vcp.Reporting.Reports;
using Ixtetor.Vcp.Reporting.Samples;
using Microsoft.AspNetCore.Authentication.BearerToken;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Ixtetor.Vcp.Reporting
{
    public class ReportingTests : IDisposable
    {
        private const string Api = "/api/vcpReporting/";

        private readonly WebApplicationFactory<Program> _factory = new();

        public void Dispose()
        {
            _factory.Dispose();
        }

        private Task<T> GetAsync<T>(string path)
        {
            // Creates a fresh client without a token on each call, so calls made through it are
            // anonymous.
            return _factory.CreateClient().GetFromJsonAsync<T>(Api + path);
        }

        private static async Task SignInAsync(HttpClient client)
        {
            // The token endpoint signs in the user named in the query string and returns ASP.NET
            // Core's AccessTokenResponse JSON.
            var token = await (await client.PostAsync("/connect/token?userName=alice", null)).Content.ReadFromJsonAsync<AccessTokenResponse>();
            client.DefaultRequestHeaders.Add("Authorization", "Bearer " + token.AccessToken);
        }

        [Fact]
        public void GetAll_returns_the_permission_names()
        {
            // Order matters, because the assertion compares the sequences element by element.
            Assert.Equal(new[] { "VcpReporting", "Reports", "Reports.Design" }, VcpReportingPermissions.GetAll());
        }

        [Fact]
        public void Start_builds_the_permission_tree()
        {
            var groups = _factory.Services.GetRequiredService<PermissionDefinitionContext>().Groups;
            Assert.True(groups.ContainsKey("VcpReporting"));

            var reports = groups["Reports"].Permissions;
            Assert.Equal(new[] { "Reports.Design", "Reports.Sales", "Reports.Staff" }, reports.Select(x => x.Name));
            Assert.Equal(typeof(ReportDesignFeature), Assert.Single(reports[0].RequiredGlobalFeatures));
            Assert.Equal("Reports.Sales.Invoice", Assert.Single(reports[1].Children).Name);
        }

        [Fact]
        public async Task Groups_and_paged_reports()
        {
            // Two groups come back here, while the in-process call that also asks for empty groups
            // gets three.
            Assert.Equal(new[] { "Sales", "Staff" }, (await GetAsync<VcpReportGroup[]>("reports/groups")).Select(x => x.Name));

            // Skipping one and taking one returns the second report, while TotalCount still counts
            // all three.
            var page = await GetAsync<PagedResultDto<VcpReportInfo>>("reports?skipCount=1&maxResultCount=1");
            Assert.Equal(3, page.TotalCount);
            Assert.Equal("PriceList", Assert.Single(page.Items).Name);
        }

        [Fact]
        public async Task Report_by_name_and_its_saved_layout()
        {
            var client = _factory.CreateClient();
            // The lowercase name still finds Invoice, because the lookup ignores case.
            Assert.Equal("Invoice", (await GetAsync<VcpReportInfo>("reports/invoice")).Name);
            Assert.Equal(HttpStatusCode.NotFound, (await client.GetAsync(Api + "reports/unknown")).StatusCode);
            // The find route reports absence through Success false, instead of the 404 that the
            // plain route gives.
            Assert.False((await GetAsync<FindReportResultDto>("reports/find/unknown")).Success);
            // IsActive stays false until a layout is saved, and it turns true after the upload
            // below.
            Assert.False((await GetAsync<FindReportResultDto>("reports/find/INVOICE")).IsActive);

            // The client has no token yet, so the upload is rejected before the app service runs.
            Assert.Equal(HttpStatusCode.Unauthorized, (await client.PostAsync(Api + "reports/invoice", null)).StatusCode);
            await SignInAsync(client);
            await client.PostAsync(Api + "reports/invoice", new StringContent("<layout/>"));

            // The byte array arrives as base64 in JSON and holds the UTF-8 bytes of the posted
            // body.
            Assert.Equal("<layout/>"u8.ToArray(), (await GetAsync<GetReportResult>("reports/Invoice/content")).Content);
            Assert.True((await GetAsync<FindReportResultDto>("reports/find/INVOICE")).IsActive);
        }

        [Fact]
        public async Task Permissions_of_a_provider_type()
        {
            var result = await GetAsync<GetReportPermissionResult>("reports/permissions/SalesReportProvider");
            Assert.Equal("Reports.Sales.Invoice", Assert.Single(result.Permissions));
        }

        [Fact]
        public async Task Sample_anonymous_and_authorized()
        {
            var client = _factory.CreateClient();
            Assert.Equal(3, (await GetAsync<SampleDto>("sample")).Value);
            Assert.Equal(HttpStatusCode.Unauthorized, (await client.GetAsync(Api + "sample/authorized")).StatusCode);

            await SignInAsync(client);
            // Uses the signed-in client directly, since GetAsync would create an anonymous one.
            Assert.Equal(3, (await client.GetFromJsonAsync<SampleDto>(Api + "sample/authorized")).Value);
        }

        [Fact]
        public async Task Integration_service_and_sync_extensions_in_process()
        {
            // Resolved from the host's container, so these calls skip HTTP, the routes and their
            // authorization requirements.
            var service = _factory.Services.GetRequiredService<IVcpReportsIntegrationService>();
            Assert.Equal(3, (await service.GetGroupsAsync(true)).Count);

            // Saved under a lowercase name, then read back with other casings, since names compare
            // ignoring case.
            await service.CreateOrUpdateAsync("payroll", new RemoteStreamContent(new MemoryStream(new byte[] { 1 })));
            Assert.Equal(new byte[] { 1 }, service.GetReportContent("Payroll").Content);
            Assert.True(service.FindReportByName("PAYROLL").IsActive);
            Assert.Equal("Payroll", _factory.Services.GetRequiredService<IVcpReportsAppService>().GetReport("payroll").Name);
        }
    }
}
