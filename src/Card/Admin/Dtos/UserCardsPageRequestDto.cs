/*
 * Admin user-card page request using only the inherited paging values.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UserCardsPageRequestDto : PagedResultRequestDto
{
}
