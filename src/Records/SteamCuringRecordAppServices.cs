/*
 * Reads the readings and beam records that the plant's device gateway writes.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SteamCuring.Records.Dtos;

namespace Zalvotia.Ics.SteamCuring.Records;

/// <summary>
/// Only reads; nothing here writes records.
/// </summary>
public interface ISteamCuringRecordAppService : ISteamCuringAppService<SteamCuringRecordDto, SteamCuringRecordGetListInput>
{
    Task<ListResultDto<SteamCuringRecordDto>> GetCacheListAsync();

    Task<SteamCuringRecordDto> GetCacheAsync(Guid clientId);

    Task<ListResultDto<SteamCuringRecordMinDto>> GetListByComponentIdAsync(Guid componentId);
}

public interface ISteamCuringBeamRecordAppService : ISteamCuringAppService<SteamCuringBeamRecordDto, SteamCuringBeamRecordGetListInput>
{
    Task<SteamCuringBeamRecordDto> GetByBeamIdAsync(Guid beamId);
}

public class SteamCuringRecordAppService(SteamCuringDbContext dbContext)
    : SteamCuringAppService<SteamCuringRecordDto, SteamCuringRecordGetListInput>(dbContext), ISteamCuringRecordAppService
{
    /// <summary>
    /// Keeps each client's newest record by CreationTime. For example, a device with 41 stamped now
    /// and 40 left at the default time yields 41; a client with a single record yields that record.
    /// </summary>
    public async Task<ListResultDto<SteamCuringRecordDto>> GetCacheListAsync() => new(await DbContext.Records
        .GroupBy(r => r.ClientId).Select(g => g.OrderByDescending(r => r.CreationTime).First()).ToListAsync());

    /// <summary>
    /// A client with no records makes Check.NotNull throw, naming clientId.
    /// </summary>
    public async Task<SteamCuringRecordDto> GetCacheAsync(Guid clientId) => Check.NotNull(await DbContext.Records
        .Where(r => r.ClientId == clientId).OrderByDescending(r => r.CreationTime).FirstOrDefaultAsync(), nameof(clientId));

    /// <summary>
    /// Oldest first; records whose ComponentId is null never match. The items are typed as the
    /// short DTO, so System.Text.Json writes only its fields and leaves out ClientId and
    /// ComponentId, as the tests check.
    /// </summary>
    public async Task<ListResultDto<SteamCuringRecordMinDto>> GetListByComponentIdAsync(Guid componentId) => new(
        await DbContext.Records.Where(r => r.ComponentId == componentId).OrderBy(r => r.CreationTime).ToListAsync());
}

public class SteamCuringBeamRecordAppService(SteamCuringDbContext dbContext)
    : SteamCuringAppService<SteamCuringBeamRecordDto, SteamCuringBeamRecordGetListInput>(dbContext), ISteamCuringBeamRecordAppService
{
    /// <summary>
    /// Without an order, which record comes back is not fixed when several share a beam; none found
    /// throws, naming beamId.
    /// </summary>
    public async Task<SteamCuringBeamRecordDto> GetByBeamIdAsync(Guid beamId) =>
        Check.NotNull(await DbContext.BeamRecords.FirstOrDefaultAsync(r => r.BeamId == beamId), nameof(beamId));
}
