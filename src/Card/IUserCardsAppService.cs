/*
 * Mirrors the admin user-card contract without the status change, using App DTOs whose requests
 * carry no user id.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.CreditCard.Card.App.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card;

/// <summary>
/// The signed-in caller's own user cards.
/// </summary>
public interface IUserCardsAppService
{
    Task<ResponseData<UserCardsDto>> SelectAsync(Guid id);

    Task<ResponseData<CreateUserCardResponseDto>> CreateAsync(CreateUserCardRequestDto input);

    Task<ResponseData<PagedResultDto<UserCardsPageDto>>> GetPageAsync(UserCardsPageRequestDto input);
}
