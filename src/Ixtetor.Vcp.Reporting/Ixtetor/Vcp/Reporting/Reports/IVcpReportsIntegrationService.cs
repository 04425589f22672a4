/*
 * Offers the same report operations as the application service, under the integration service
 * attribute, for service-to-service calls. Its group listing can also include empty groups.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.Vcp.Reporting.Reports
{
    [IntegrationService]
    public interface IVcpReportsIntegrationService : IApplicationService
    {
        /// <summary>
        /// Defaults to false, so callers that omit the flag get the narrower listing.
        /// </summary>
        Task<List<VcpReportGroup>> GetGroupsAsync(bool includeEmpty = false);

        Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(PagedResultRequestDto input);

        Task<VcpReportInfo> GetReportAsync(GetReportInput input);

        Task<GetReportResult> GetReportContentAsync(GetReportInput input);

        Task<FindReportResultDto> FindReportByNameAsync(string name);

        Task CreateOrUpdateAsync(string name, Content.IRemoteStreamContent content);

        Task<GetReportPermissionResult> GetPermissionsAsync(string reportProviderTypeName);
    }
}
