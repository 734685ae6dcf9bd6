/*
 * SQLite storage, and the reads of one row or of a page of rows that every service shares.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Application.Services;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.SteamCuring.Clients.Dtos;
using Zalvotia.Ics.SteamCuring.Records.Dtos;

namespace Zalvotia.Ics.SteamCuring;

/// <summary>
/// The DTO classes double as entity types, with their Id property as the key.
/// </summary>
public class SteamCuringDbContext(DbContextOptions<SteamCuringDbContext> options) : DbContext(options)
{
    public DbSet<SteamCuringClientDto> Clients => Set<SteamCuringClientDto>();

    public DbSet<SteamCuringRecordDto> Records => Set<SteamCuringRecordDto>();

    public DbSet<SteamCuringBeamRecordDto> BeamRecords => Set<SteamCuringBeamRecordDto>();
}

public interface ISteamCuringAppService<TDto, TGetListInput> : IApplicationService
{
    Task<TDto> GetAsync(Guid id);

    Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input);
}

/// <summary>
/// ITransientDependency registers each service anew per resolve; TDto must be an entity type of
/// this context, or Set and FindAsync fail.
/// </summary>
public abstract class SteamCuringAppService<TDto, TGetListInput>(SteamCuringDbContext dbContext) : ITransientDependency
    where TDto : EntityDto<Guid>
    where TGetListInput : PagedResultRequestDto
{
    protected SteamCuringDbContext DbContext { get; } = dbContext;

    /// <summary>
    /// FindAsync looks at tracked entities before querying; a null result becomes an exception
    /// naming id.
    /// </summary>
    public async Task<TDto> GetAsync(Guid id) => Check.NotNull(await DbContext.FindAsync<TDto>(id), nameof(id));

    /// <summary>
    /// Count and page are two queries, so a write in between can make them disagree. The page is
    /// ordered by Id so that skips are stable: with 3 rows and SkipCount 2, this returns totalCount
    /// 3 and one item, and MaxResultCount defaults to 10.
    /// </summary>
    public async Task<PagedResultDto<TDto>> GetListAsync(TGetListInput input) => new(
        await DbContext.Set<TDto>().CountAsync(),
        await DbContext.Set<TDto>().OrderBy(e => e.Id).Skip(input.SkipCount).Take(input.MaxResultCount).ToListAsync());
}
