/*
 * Administrative contract for user cards: look up any user card, link a user to a card, change a
 * user card's status, and page through all of them.
 */
using System;
using System.Threading.Tasks;
using QuaviNia.XTime.CreditCard.Card.Admin.Dtos;
using Volo.Abp.Application.Dtos;

namespace QuaviNia.XTime.CreditCard.Card;

public interface IUserCardsAdminAppService
{
    Task<ResponseData<UserCardsDto>> SelectAsync(Guid id);

    Task<ResponseData<CreateUserCardResponseDto>> CreateAsync(CreateUserCardRequestDto input);

    Task<ResponseData<UpdateUserCardResponseDto>> UpdateStatusAsync(Guid id, UpdateUserCardStatusRequestDto input);

    Task<ResponseData<PagedResultDto<UserCardsPageDto>>> GetPageAsync(UserCardsPageRequestDto input);
}
