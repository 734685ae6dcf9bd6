/*
 * Serves steam-curing records over HTTP by delegating to ISteamCuringRecordAppService. It offers
 * paged lists, single records, cached live readings for all devices or for one device, and a
 * compact per-component history.
 */
using Microsoft.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Zalvotia.Ics.SteamCuring.Records.Dtos;
using System;
using System.Threading.Tasks;

namespace Zalvotia.Ics.SteamCuring.Records;

[RemoteService(Name = "SteamCuring")]
[Route("/api/ics/steam-curing/clients/record")]
public class SteamCuringRecordController : SteamCuringController, ISteamCuringRecordAppService
{
    private readonly ISteamCuringRecordAppService _service;

    public SteamCuringRecordController(ISteamCuringRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<SteamCuringRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<SteamCuringRecordDto>> GetListAsync(SteamCuringRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    [HttpGet]
    [Route("cache-list")]
    public Task<ListResultDto<SteamCuringRecordDto>> GetCacheListAsync()
    {
        return _service.GetCacheListAsync();
    }

    [HttpGet]
    [Route("cache")]
    public Task<SteamCuringRecordDto> GetCacheAsync(Guid clientId)
    {
        return _service.GetCacheAsync(clientId);
    }

    [HttpGet]
    [Route("list-by-component-id/{componentId}")]
    public Task<ListResultDto<SteamCuringRecordMinDto>> GetListByComponentIdAsync(Guid componentId)
    {
        return _service.GetListByComponentIdAsync(componentId);
    }
}
