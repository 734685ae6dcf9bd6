/*
 * Serves beam curing records over HTTP, passing every request unchanged to the injected
 * ISteamCuringBeamRecordAppService. Implementing that same interface keeps the action signatures
 * in step with the service.
 */
using System;
using Microsoft.AspNetCore.Mvc;
using Volo.Abp.Application.Services;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using System.Threading.Tasks;
using Zalvotia.Ics.SteamCuring.Records.Dtos;

namespace Zalvotia.Ics.SteamCuring.Records;

[RemoteService(Name = "SteamCuring")]
[Route("/api/ics/steam-curing/clients/beam-record")]
public class SteamCuringBeamRecordController : SteamCuringController, ISteamCuringBeamRecordAppService
{
    private readonly ISteamCuringBeamRecordAppService _service;

    public SteamCuringBeamRecordController(ISteamCuringBeamRecordAppService service)
    {
        _service = service;
    }

    [HttpGet]
    [Route("{id}")]
    public virtual Task<SteamCuringBeamRecordDto> GetAsync(Guid id)
    {
        return _service.GetAsync(id);
    }

    [HttpGet]
    [Route("")]
    public virtual Task<PagedResultDto<SteamCuringBeamRecordDto>> GetListAsync(SteamCuringBeamRecordGetListInput input)
    {
        return _service.GetListAsync(input);
    }

    [HttpGet]
    [Route("by-beamId/{beamId}")]
    public Task<SteamCuringBeamRecordDto> GetByBeamIdAsync(Guid beamId)
    {
        return _service.GetByBeamIdAsync(beamId);
    }
}
