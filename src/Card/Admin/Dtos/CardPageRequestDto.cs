/*
 * Admin card page request, carrying only the inherited skip and page-size values.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CardPageRequestDto : PagedResultRequestDto
{
}
