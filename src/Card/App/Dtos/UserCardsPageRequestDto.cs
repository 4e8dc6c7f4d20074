/*
 * Paging request for the caller's own user cards, with inherited values only.
 */
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card.App.Dtos;

public class UserCardsPageRequestDto : PagedResultRequestDto
{
}
