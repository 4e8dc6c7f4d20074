/*
 * Caller's view of one of their user cards, without the owning user's id.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.App.Dtos;

public class UserCardsDto
{
    public Guid Id { get; set; }

    public Guid CardId { get; set; }

    public CardStatus Status { get; set; }
}
