/*
 * Gives signed-in users endpoints to fetch, create and page user card records, each call handed
 * straight to the user cards app service. The bare Authorize attribute asks only for an
 * authenticated caller with no named policy. The controller itself applies no per-user limit on
 * which ids or pages a caller can reach.
 */
using QuaviNia.XTime.CreditCard.Card.App.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;

namespace QuaviNia.XTime.CreditCard.Card;

[Area("creditCard")]
[RemoteService(Name = "CreditCard")]
[Authorize]
[Route("api/credit-card/app/user-cards")]
public class UserCardsAppController : CreditCardController
{
    private readonly IUserCardsAppService _userCardsAppService;
    public UserCardsAppController(IUserCardsAppService userCardsAppService)
    {
        _userCardsAppService = userCardsAppService;
    }
    [HttpGet]
    [Route("{id}")]
    public async Task<ResponseData<UserCardsDto>> SelectAsync(Guid id)
    {
        return await _userCardsAppService.SelectAsync(id);
    }
    /// <summary>
    /// Unlike the admin counterpart, creating a record here needs no extra create policy beyond
    /// being signed in.
    /// </summary>
    [HttpPost]
    public async Task<ResponseData<CreateUserCardResponseDto>> CreateAsync(CreateUserCardRequestDto input)
    {
        return await _userCardsAppService.CreateAsync(input);
    }

    [HttpGet]
    [Route("page")]
    public async Task<ResponseData<PagedResultDto<UserCardsPageDto>>> GetPageAsync(UserCardsPageRequestDto input)
    {
        return await _userCardsAppService.GetPageAsync(input);
    }
}
