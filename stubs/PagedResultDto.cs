// Stand-in for ABP's Volo.Abp.Application.Dtos.PagedResultDto (package not served here).
namespace Volo.Abp.Application.Dtos;

public class PagedResultDto<T>
{
    public long TotalCount { get; set; }

    public IReadOnlyList<T> Items { get; set; }

    public PagedResultDto(long totalCount, IReadOnlyList<T> items)
    {
        TotalCount = totalCount;
        Items = items;
    }
}
