using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.EntityFrameworkCore;

public static class PagedQueryableExtensions
{
    /// <summary>
    /// Counts the whole ordered query, then reads the requested page of it.
    /// </summary>
    public static async Task<PagedResultDto<T>> ToPageAsync<T>(this IQueryable<T> query, PagedResultRequestDto input)
    {
        var totalCount = await query.LongCountAsync();
        var items = await query.Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync();
        return new PagedResultDto<T>(totalCount, items);
    }
}
