/*
 * Sums the report counts of the manager's non-empty groups, which equals the total of all reports
 * because empty groups add nothing. The authorized variant returns the same value and is guarded
 * only by its route.
 */
using System.Linq;
using System.Threading.Tasks;

namespace Ixtetor.Vcp.Reporting.Samples
{
    public class SampleAppService : ISampleAppService
    {
        private readonly IVcpReportManager _reportManager;

        public SampleAppService(IVcpReportManager reportManager)
        {
            _reportManager = reportManager;
        }

        public Task<SampleDto> GetAsync()
        {
            return Task.FromResult(new SampleDto { Value = _reportManager.GetGroups(false).Sum(x => x.Reports.Count) });
        }

        public Task<SampleDto> GetAuthorizedAsync()
        {
            return GetAsync();
        }
    }
}
