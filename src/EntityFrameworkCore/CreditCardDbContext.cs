/*
 * EF Core context exposing the card and user-card tables, plus the single helper that both
 * user-card services use to insert a link.
 */
using System;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card;

namespace QuaviNia.XTime.CreditCard.EntityFrameworkCore;

public class CreditCardDbContext : DbContext
{
    public DbSet<Cards> Cards => Set<Cards>();

    public DbSet<UserCards> UserCards => Set<UserCards>();

    public CreditCardDbContext(DbContextOptions<CreditCardDbContext> options)
        : base(options)
    {
    }

    /// <summary>
    /// Stores a new user card, which starts inactive until an administrator sets its status.
    /// </summary>
    public async Task<UserCards> AddUserCardAsync(Guid userId, Guid cardId)
    {
        // Id and a UTC CreationTime are set here; the user-card pages sort by CreationTime.
        var userCard = new UserCards
        {
            Id = Guid.NewGuid(), UserId = userId, CardId = cardId, Status = CardStatus.Inactive, CreationTime = DateTime.UtcNow
        };
        UserCards.Add(userCard);
        await SaveChangesAsync();
        return userCard;
    }
}
