using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Content;

namespace Ixtetor.Vcp.Reporting.Reports
{
    /// <summary>
    /// One class serves both the HTTP-facing service and the in-process integration service.
    /// </summary>
    public class VcpReportsAppService : IVcpReportsAppService, IVcpReportsIntegrationService
    {
        private readonly IVcpReportManager _reportManager;

        public VcpReportsAppService(IVcpReportManager reportManager)
        {
            _reportManager = reportManager;
        }

        public Task<List<VcpReportGroup>> GetGroupsAsync()
        {
            // The parameterless overload hides groups that have no reports.
            return GetGroupsAsync(false);
        }

        public Task<List<VcpReportGroup>> GetGroupsAsync(bool includeEmpty)
        {
            return Task.FromResult(_reportManager.GetGroups(includeEmpty));
        }

        public Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(PagedResultRequestDto input)
        {
            var reports = GetAllReports();

            // TotalCount counts every report before paging. With 3 reports, skip 1 and take 1
            // returns the second report and TotalCount 3. A negative skip acts as 0, and a
            // negative take gives an empty page.
            return Task.FromResult(new PagedResultDto<VcpReportInfo>(reports.Count, reports.Skip(input.SkipCount).Take(input.MaxResultCount).ToList()));
        }

        public Task<VcpReportInfo> GetReportAsync(GetReportInput input)
        {
            return Task.FromResult(GetReport(input.Name));
        }

        public Task<GetReportResult> GetReportContentAsync(GetReportInput input)
        {
            var report = GetReport(input.Name);

            return Task.FromResult(new GetReportResult { Report = report, Content = _reportManager.GetContent(report) });
        }

        public Task<FindReportResultDto> FindReportByNameAsync(string name)
        {
            var report = _reportManager.FindReport(name);

            // An unknown name gives a default result with Success false instead of throwing.
            // IsActive is true only once content has been saved.
            return Task.FromResult(report is null ? new FindReportResultDto() : new FindReportResultDto
            {
                Success = true,
                Report = report,
                Name = report.Name,
                NormalizedName = report.Name.ToUpperInvariant(),
                IsActive = _reportManager.GetContent(report) != null
            });
        }

        public async Task CreateOrUpdateAsync(string name, IRemoteStreamContent content)
        {
            // An unknown name throws before the body is read, so content is only stored for
            // configured reports.
            var report = GetReport(name);

            using var stream = new MemoryStream();
            // The whole body is buffered in memory, and the stored array replaces any earlier
            // content.
            await content.GetStream().CopyToAsync(stream);

            _reportManager.SetContent(report, stream.ToArray());
        }

        public Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName)
        {
            return Task.FromResult(new GetReportPermissionResult
            {
                ReportProviderTypeName = reportProviderTypeName,
                Permissions = GetAllReports()
                    .Where(x => x.ProviderTypeName == reportProviderTypeName && !string.IsNullOrWhiteSpace(x.PermissionName))
                    .Select(x => x.PermissionName)
                    .ToHashSet()
            });
        }

        private List<VcpReportInfo> GetAllReports()
        {
            return _reportManager.GetGroups(false).SelectMany(x => x.Reports).ToList();
        }

        private VcpReportInfo GetReport(string name)
        {
            // The host maps this exception to 404.
            return _reportManager.FindReport(name) ?? throw new KeyNotFoundException($"There is no report named '{name}'.");
        }
    }
}
