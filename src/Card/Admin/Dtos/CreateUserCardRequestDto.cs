/*
 * Admin request naming both the user and the card to link.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CreateUserCardRequestDto
{
    public Guid UserId { get; set; }

    public Guid CardId { get; set; }
}
