/*
 * One row of the admin card page; it adds no members to CardDto.
 */
namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CardPageDto : CardDto
{
}
