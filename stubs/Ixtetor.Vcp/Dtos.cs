// Stands in for the Vcp framework's application types: written from what the reporting module calls.
using System.Collections.Generic;
using System.IO;
using Ixtetor.Vcp.Data;

namespace Ixtetor.Vcp.Application.Dtos
{
    public class PagedResultRequestDto
    {
        public int SkipCount { get; set; }

        public int MaxResultCount { get; set; }
    }

    public class PagedResultDto<T>
    {
        public PagedResultDto()
        {
        }

        public PagedResultDto(long totalCount, IReadOnlyList<T> items)
        {
            TotalCount = totalCount;
            Items = items;
        }

        public long TotalCount { get; set; }

        public IReadOnlyList<T> Items { get; set; }
    }

    public class ExtensiblePagedResultDto<T> : PagedResultDto<T>, IHasExtraProperties
    {
        public ExtensiblePagedResultDto()
        {
        }

        public ExtensiblePagedResultDto(long totalCount, IReadOnlyList<T> items)
            : base(totalCount, items)
        {
        }
    }
}

namespace Ixtetor.Vcp.Data
{
    public interface IHasExtraProperties
    {
    }
}

namespace Ixtetor.Vcp.Application.Services
{
    public interface IApplicationService
    {
    }

    public class IntegrationServiceAttribute : System.Attribute
    {
    }
}

namespace Ixtetor.Vcp.Content
{
    public interface IRemoteStreamContent
    {
        Stream GetStream();
    }

    public record RemoteStreamContent(Stream Stream) : IRemoteStreamContent
    {
        public Stream GetStream()
        {
            return Stream;
        }
    }
}
