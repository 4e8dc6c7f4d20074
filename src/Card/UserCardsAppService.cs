/*
 * Caller-facing user-card operations, scoped to the identity of the current HTTP request.
 * CurrentUserId reads the NameIdentifier claim and OwnUserCards filters by it, so the id of
 * another user's card gives a not-found result rather than data. Creation accepts only an existing
 * active card and then uses the same AddUserCardAsync as the admin service.
 */
using System;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.EntityFrameworkCore;
using QuaviNia.XTime.CreditCard.Card.App.Dtos;
using QuaviNia.XTime.CreditCard.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;

namespace QuaviNia.XTime.CreditCard.Card;

/// <summary>
/// Works only on the signed-in caller's user cards; the user is never taken from the request body.
/// </summary>
public class UserCardsAppService : IUserCardsAppService, ITransientDependency
{
    private readonly CreditCardDbContext _dbContext;
    private readonly IHttpContextAccessor _httpContextAccessor;

    public UserCardsAppService(CreditCardDbContext dbContext, IHttpContextAccessor httpContextAccessor)
    {
        _dbContext = dbContext;
        _httpContextAccessor = httpContextAccessor;
    }

    /// <summary>
    /// Requires a request whose user has a NameIdentifier claim holding a GUID; if either is
    /// absent, this throws instead of returning a failed response.
    /// </summary>
    private Guid CurrentUserId => Guid.Parse(_httpContextAccessor.HttpContext!.User.FindFirstValue(ClaimTypes.NameIdentifier)!);

    private IQueryable<UserCards> OwnUserCards
    {
        get
        {
            // The id is read into a local first, so the filter captures a plain Guid value rather
            // than the property.
            var userId = CurrentUserId;
            return _dbContext.UserCards.Where(userCard => userCard.UserId == userId);
        }
    }

    public async Task<ResponseData<UserCardsDto>> SelectAsync(Guid id)
    {
        var userCard = await OwnUserCards.FirstOrDefaultAsync(userCard => userCard.Id == id);
        return userCard == null
            ? ResponseData<UserCardsDto>.Fail("User card not found.")
            : ResponseData<UserCardsDto>.Ok(new UserCardsDto { Id = userCard.Id, CardId = userCard.CardId, Status = userCard.Status });
    }

    public async Task<ResponseData<CreateUserCardResponseDto>> CreateAsync(CreateUserCardRequestDto input)
    {
        // Existence and Active status are checked in one query, so an inactive card fails with the
        // same message as a missing one.
        if (!await _dbContext.Cards.AnyAsync(card => card.Id == input.CardId && card.Status == CardStatus.Active))
        {
            return ResponseData<CreateUserCardResponseDto>.Fail("Card not found or not active.");
        }

        var userCard = await _dbContext.AddUserCardAsync(CurrentUserId, input.CardId);
        return ResponseData<CreateUserCardResponseDto>.Ok(new CreateUserCardResponseDto { Id = userCard.Id });
    }

    public async Task<ResponseData<PagedResultDto<UserCardsPageDto>>> GetPageAsync(UserCardsPageRequestDto input)
    {
        var page = await OwnUserCards
            .OrderBy(userCard => userCard.CreationTime).ThenBy(userCard => userCard.Id)
            .Select(userCard => new UserCardsPageDto { Id = userCard.Id, CardId = userCard.CardId, Status = userCard.Status })
            .ToPageAsync(input);
        return ResponseData<PagedResultDto<UserCardsPageDto>>.Ok(page);
    }
}
