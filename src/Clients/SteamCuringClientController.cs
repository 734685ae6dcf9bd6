/*
 * Exposes HTTP endpoints to create, update, delete, read and list curing devices and to bind a
 * device to a component, each forwarding to ISteamCuringClientAppService. Create and update share
 * one input DTO, and for update the id comes from the path.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SteamCuring.Clients.Dtos;
using System;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SteamCuring.Clients;

[RemoteService(Name = "SteamCuring")]
[Route("/api/ics/steam-curing/clients/client")]
public class SteamCuringClientController : SteamCuringController, ISteamCuringClientAppService
{
    private readonly ISteamCuringClientAppService _service;

    public SteamCuringClientController(ISteamCuringClientAppService service)
    {
        _service = service;
    }

    [HttpPost]
    [Route("")]
    public virtual Task<SteamCuringClientDto> CreateAsync([FromBody] CreateUpdateSteamCuringClientDto input)
    {
        return _service.CreateAsync(input);
    }

    [HttpPut]
    [Route("{id}")]
    public virtual Task<SteamCuringClientDto> UpdateAsync(Guid id, [FromBody] CreateUpdateSteamCuringClientDto input)
    {
        return _service.UpdateAsync(id, input);
    }

    [HttpDelete]
    [Route("{id}")]
    public virtual Task DeleteAsync(Guid id)
    {
        return _service.DeleteAsync(id);
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<SteamCuringClientDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<SteamCuringClientDto>> GetListAsync(SteamCuringClientGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    [HttpGet]
    [Route("all")]
    public Task<ListResultDto<SteamCuringClientDto>> GetAllListAsync()
    {
        return _service.GetAllListAsync();
    }

    [HttpPost]
    [Route("bind-component")]
    public Task<SteamCuringClientDto> BindComponentAsync(Guid id, [FromBody] BindComponentSteamCuringClientDto input)
    {
        return _service.BindComponentAsync(id, input);
    }
}
