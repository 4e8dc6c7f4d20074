/*
 * One row of the admin user-card page, with the same members as UserCardsDto.
 */
namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UserCardsPageDto : UserCardsDto
{
}
