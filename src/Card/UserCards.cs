using System;

namespace QuaviNia.XTime.CreditCard.Card;

/// <summary>
/// A card taken by a user; it starts inactive until an administrator sets its status.
/// </summary>
public class UserCards
{
    public Guid Id { get; set; }

    public Guid UserId { get; set; }

    public Guid CardId { get; set; }

    public CardStatus Status { get; set; }

    public DateTime CreationTime { get; set; }
}
