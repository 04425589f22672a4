/*
 * Adds shortcut overloads to both reporting service interfaces, so callers can pass a bare name or
 * skip paging. Each async shortcut builds the request object and forwards it to the service. Each
 * synchronous variant wraps the matching async call in AsyncHelper.RunSync and blocks until it
 * completes. The two halves of the class mirror each other exactly, so a change to one set should
 * be made to the other.
 */
using System.Threading.Tasks;
using Ixtetor.Vcp.Application.Dtos;
using Ixtetor.Vcp.Threading;

namespace Ixtetor.Vcp.Reporting.Reports
{
    public static class VcpReportsAppServiceExtensions
    {
        /// <summary>
        /// Requests a single page with SkipCount 0 and MaxResultCount 1000. If 1500 reports exist,
        /// only the first 1000 come back and the rest need the paged overload.
        /// </summary>
        public static Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(this IVcpReportsAppService appService)
        {
            return appService.GetReportsAsync(new PagedResultRequestDto
            {
                MaxResultCount = 1000,
                SkipCount = 0
            });
        }

        /// <summary>
        /// Blocks the calling thread until the async call finishes, so it suits code that cannot
        /// await.
        /// </summary>
        public static PagedResultDto<VcpReportInfo> GetReports(this IVcpReportsAppService appService, PagedResultRequestDto input)
        {
            return AsyncHelper.RunSync(() => appService.GetReportsAsync(input));
        }

        public static VcpReportInfo GetReport(this IVcpReportsAppService appService, GetReportInput input)
        {
            return AsyncHelper.RunSync(() => appService.GetReportAsync(input));
        }

        /// <summary>
        /// Wraps the name in a GetReportInput and goes through the blocking overload above, so this
        /// call also blocks.
        /// </summary>
        public static VcpReportInfo GetReport(this IVcpReportsAppService appService, string name)
        {
            return appService.GetReport(new GetReportInput { Name = name });
        }

        /// <summary>
        /// Takes the name directly because the service's find method accepts a plain string.
        /// </summary>
        public static FindReportResultDto FindReportByName(this IVcpReportsAppService appService, string name)
        {
            return AsyncHelper.RunSync(() => appService.FindReportByNameAsync(name));
        }

        public static GetReportResult GetReportContent(this IVcpReportsAppService appService, GetReportInput input)
        {
            return AsyncHelper.RunSync(() => appService.GetReportContentAsync(input));
        }

        /// <summary>
        /// Chains to the input-based overload and therefore blocks like it.
        /// </summary>
        public static GetReportResult GetReportContent(this IVcpReportsAppService appService, string name)
        {
            return appService.GetReportContent(new GetReportInput { Name = name });
        }

        /// <summary>
        /// Stays asynchronous: it only builds the input and returns the service's task unawaited.
        /// </summary>
        public static Task<GetReportResult> GetReportContentAsync(this IVcpReportsAppService appService, string name)
        {
            return appService.GetReportContentAsync(new GetReportInput { Name = name });
        }

        /// <summary>
        /// From here on, the same shortcuts are repeated for the integration service, with the same
        /// 1000-item default page.
        /// </summary>
        public static Task<PagedResultDto<VcpReportInfo>> GetReportsAsync(this IVcpReportsIntegrationService appService)
        {
            return appService.GetReportsAsync(new PagedResultRequestDto
            {
                MaxResultCount = 1000,
                SkipCount = 0
            });
        }

        public static PagedResultDto<VcpReportInfo> GetReports(this IVcpReportsIntegrationService appService, PagedResultRequestDto input)
        {
            return AsyncHelper.RunSync(() => appService.GetReportsAsync(input));
        }

        public static VcpReportInfo GetReport(this IVcpReportsIntegrationService appService, GetReportInput input)
        {
            return AsyncHelper.RunSync(() => appService.GetReportAsync(input));
        }

        /// <summary>
        /// Like the app-service version, this chains through the blocking GetReport overload.
        /// </summary>
        public static VcpReportInfo GetReport(this IVcpReportsIntegrationService appService, string name)
        {
            return appService.GetReport(new GetReportInput { Name = name });
        }

        public static FindReportResultDto FindReportByName(this IVcpReportsIntegrationService appService, string name)
        {
            return AsyncHelper.RunSync(() => appService.FindReportByNameAsync(name));
        }

        public static GetReportResult GetReportContent(this IVcpReportsIntegrationService appService, GetReportInput input)
        {
            return AsyncHelper.RunSync(() => appService.GetReportContentAsync(input));
        }

        public static GetReportResult GetReportContent(this IVcpReportsIntegrationService appService, string name)
        {
            return appService.GetReportContent(new GetReportInput { Name = name });
        }

        /// <summary>
        /// Returns the integration service's task directly without waiting on it.
        /// </summary>
        public static Task<GetReportResult> GetReportContentAsync(this IVcpReportsIntegrationService appService, string name)
        {
            return appService.GetReportContentAsync(new GetReportInput { Name = name });
        }
    }
}
