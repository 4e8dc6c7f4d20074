/*
 * One row of the caller's user-card page, with the same members as UserCardsDto.
 */
namespace QuaviNia.XTime.CreditCard.Card.App.Dtos;

public class UserCardsPageDto : UserCardsDto
{
}
