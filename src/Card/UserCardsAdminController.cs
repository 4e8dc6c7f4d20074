/*
 * Lets administrators read, create, change the status of and page through user card records by
 * passing each request to the user cards admin service and returning its result. It uses the same
 * permission names as the card admin controller: the class policy guards every action, and create
 * and status update each add their own.
 */
using QuaviNia.XTime.CreditCard.Card.Admin.Dtos;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;

namespace QuaviNia.XTime.CreditCard.Card;

[Area("creditCard")]
[RemoteService(Name = "CreditCard")]
[Authorize("CreditCard.Admin.Cards")]
[Route("api/credit-card/admin/user-cards")]
public class UserCardsAdminController:CreditCardController
{
    private readonly IUserCardsAdminAppService _userCardsAdminService;
    public UserCardsAdminController(IUserCardsAdminAppService userCardsAdminService)
    {
        _userCardsAdminService = userCardsAdminService;
    }
    [HttpGet]
    [Route("{id}")]
    public async Task<ResponseData<UserCardsDto>> SelectAsync(Guid id)
    {
        return await _userCardsAdminService.SelectAsync(id);
    }
    
    [HttpPost]
    [Authorize("CreditCard.Admin.Cards.Create")]
    public async Task<ResponseData<CreateUserCardResponseDto>> CreateAsync(CreateUserCardRequestDto input)
    {
        return await _userCardsAdminService.CreateAsync(input);
    }

    /// <summary>
    /// Only the status can be changed through this controller, which has no full update or delete
    /// action.
    /// </summary>
    [HttpPut]
    [Authorize("CreditCard.Admin.Cards.Update")]
    [Route("update-status/{id}")]
    public async Task<ResponseData<UpdateUserCardResponseDto>> UpdateStatusAsync(Guid id, UpdateUserCardStatusRequestDto input)
    {
        return await _userCardsAdminService.UpdateStatusAsync(id, input);
    }
 
    /// <summary>
    /// Page is a literal segment, so routing picks this action over SelectAsync for GET page.
    /// </summary>
    [HttpGet]
    [Route("page")]
    public async Task<ResponseData<PagedResultDto<UserCardsPageDto>>> GetPageAsync(UserCardsPageRequestDto input)
    {
        return await _userCardsAdminService.GetPageAsync(input);
    }
}
