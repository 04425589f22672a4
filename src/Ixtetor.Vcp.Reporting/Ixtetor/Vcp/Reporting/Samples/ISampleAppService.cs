/*
 * Sample service with a plain read and a read whose name marks it as authorized.
 */
using System.Threading.Tasks;
using Ixtetor.Vcp.Application.Services;

namespace Ixtetor.Vcp.Reporting.Samples
{
    public interface ISampleAppService :  IApplicationService
    {
        Task<SampleDto> GetAsync();

        Task<SampleDto> GetAuthorizedAsync();
    }
}
