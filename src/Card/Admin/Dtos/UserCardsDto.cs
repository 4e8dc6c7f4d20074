/*
 * Admin view of a user card, including the id of the owning user.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class UserCardsDto
{
    public Guid Id { get; set; }

    public Guid UserId { get; set; }

    public Guid CardId { get; set; }

    public CardStatus Status { get; set; }
}
