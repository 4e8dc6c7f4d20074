/*
 * Admin view of one card, including its status, as GetAsync returns it.
 */
using System;

namespace QuaviNia.XTime.CreditCard.Card.Admin.Dtos;

public class CardDto
{
    public Guid Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public CardStatus Status { get; set; }
}
