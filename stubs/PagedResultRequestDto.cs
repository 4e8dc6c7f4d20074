// Stand-in for ABP's Volo.Abp.Application.Dtos.PagedResultRequestDto (package not served here).
namespace Volo.Abp.Application.Dtos;

public class PagedResultRequestDto
{
    public int SkipCount { get; set; }

    public int MaxResultCount { get; set; } = 10;
}
