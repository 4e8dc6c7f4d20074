using System;

namespace QuaviNia.XTime.CreditCard.Card;

/// <summary>
/// A stored card that users can take.
/// </summary>
public class Cards
{
    public Guid Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public CardStatus Status { get; set; }
}
