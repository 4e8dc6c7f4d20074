/*
 * Paging request for the public list of active cards, with inherited values only.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card.Public.Dtos;

public class CardPageRequestDto : PagedResultRequestDto
{
}
