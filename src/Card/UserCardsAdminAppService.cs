/*
 * Administrative handling of user cards across all users, reading and writing the injected EF Core
 * context directly. Creation checks only that the card exists, whatever its status, then hands the
 * insert to AddUserCardAsync, which stores the link as inactive. UpdateStatusAsync is the route
 * that changes that status later. A lookup that finds nothing comes back as a failed ResponseData.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card.Admin.Dtos;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.CreditCard.Card;

public class UserCardsAdminAppService : IUserCardsAdminAppService, ITransientDependency
{
    private const string UserCardNotFound = "User card not found.";

    private readonly CreditCardDbContext _dbContext;

    public UserCardsAdminAppService(CreditCardDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ResponseData<UserCardsDto>> SelectAsync(Guid id)
    {
        var userCard = await _dbContext.UserCards.FindAsync(id);
        return userCard == null
            ? ResponseData<UserCardsDto>.Fail(UserCardNotFound)
            : ResponseData<UserCardsDto>.Ok(new UserCardsDto
            {
                Id = userCard.Id, UserId = userCard.UserId, CardId = userCard.CardId, Status = userCard.Status
            });
    }

    public async Task<ResponseData<CreateUserCardResponseDto>> CreateAsync(CreateUserCardRequestDto input)
    {
        // Only the card is checked here; UserId is stored as given, and an inactive card can still
        // be assigned, unlike in the caller-facing CreateAsync.
        if (!await _dbContext.Cards.AnyAsync(card => card.Id == input.CardId))
        {
            return ResponseData<CreateUserCardResponseDto>.Fail("Card not found.");
        }

        var userCard = await _dbContext.AddUserCardAsync(input.UserId, input.CardId);
        return ResponseData<CreateUserCardResponseDto>.Ok(new CreateUserCardResponseDto { Id = userCard.Id });
    }

    public async Task<ResponseData<UpdateUserCardResponseDto>> UpdateStatusAsync(Guid id, UpdateUserCardStatusRequestDto input)
    {
        // The entity is tracked, so SaveChangesAsync writes the status assignment below.
        var userCard = await _dbContext.UserCards.FindAsync(id);
        if (userCard == null)
        {
            return ResponseData<UpdateUserCardResponseDto>.Fail(UserCardNotFound);
        }

        userCard.Status = input.Status;
        await _dbContext.SaveChangesAsync();
        return ResponseData<UpdateUserCardResponseDto>.Ok(new UpdateUserCardResponseDto { Id = id });
    }

    public async Task<ResponseData<PagedResultDto<UserCardsPageDto>>> GetPageAsync(UserCardsPageRequestDto input)
    {
        // Rows sort by CreationTime, and Id breaks ties between rows created at the same instant,
        // so consecutive pages neither overlap nor skip rows.
        var page = await _dbContext.UserCards
            .OrderBy(userCard => userCard.CreationTime).ThenBy(userCard => userCard.Id)
            .Select(userCard => new UserCardsPageDto
            {
                Id = userCard.Id, UserId = userCard.UserId, CardId = userCard.CardId, Status = userCard.Status
            })
            .ToPageAsync(input);
        return ResponseData<PagedResultDto<UserCardsPageDto>>.Ok(page);
    }
}
