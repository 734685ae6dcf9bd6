/*
 * Stores, changes, reads and lists curing devices and binds a device to a component.
 */
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.SteamCuring.Clients.Dtos;

namespace Zalvotia.Ics.SteamCuring.Clients;

/// <summary>
/// Adds writes, listing of every row and component binding to the shared single-row and paged
/// reads.
/// </summary>
public interface ISteamCuringClientAppService : ISteamCuringAppService<SteamCuringClientDto, SteamCuringClientGetListInput>
{
    Task<SteamCuringClientDto> CreateAsync(CreateUpdateSteamCuringClientDto input);

    Task<SteamCuringClientDto> UpdateAsync(Guid id, CreateUpdateSteamCuringClientDto input);

    Task DeleteAsync(Guid id);

    Task<ListResultDto<SteamCuringClientDto>> GetAllListAsync();

    Task<SteamCuringClientDto> BindComponentAsync(Guid id, BindComponentSteamCuringClientDto input);
}

/// <summary>
/// SteamCuringClientDto is the stored entity type itself, so each method edits a tracked DTO and
/// saves it, and the same object is returned.
/// </summary>
public class SteamCuringClientAppService(SteamCuringDbContext dbContext)
    : SteamCuringAppService<SteamCuringClientDto, SteamCuringClientGetListInput>(dbContext), ISteamCuringClientAppService
{
    /// <summary>
    /// Only Name is copied; ComponentId stays null until BindComponentAsync, and the default Guid
    /// key is left for EF Core to generate when Add tracks the object.
    /// </summary>
    public Task<SteamCuringClientDto> CreateAsync(CreateUpdateSteamCuringClientDto input) =>
        SaveAsync(new() { Name = input.Name }, client => DbContext.Add(client));

    /// <summary>
    /// GetAsync throws on an unknown id before any change is made, so update, delete and bind all
    /// fail for missing clients.
    /// </summary>
    public async Task<SteamCuringClientDto> UpdateAsync(Guid id, CreateUpdateSteamCuringClientDto input) =>
        await SaveAsync(await GetAsync(id), client => client.Name = input.Name);

    /// <summary>
    /// SaveAsync still returns the removed object, but this task drops it.
    /// </summary>
    public async Task DeleteAsync(Guid id) => await SaveAsync(await GetAsync(id), client => DbContext.Remove(client));

    /// <summary>
    /// Reads the whole table with no paging and no order.
    /// </summary>
    public async Task<ListResultDto<SteamCuringClientDto>> GetAllListAsync() => new(await DbContext.Clients.ToListAsync());

    /// <summary>
    /// Overwrites any earlier binding; whether the component exists is not checked.
    /// </summary>
    public async Task<SteamCuringClientDto> BindComponentAsync(Guid id, BindComponentSteamCuringClientDto input) =>
        await SaveAsync(await GetAsync(id), client => client.ComponentId = input.ComponentId);

    /// <summary>
    /// SaveChangesAsync commits everything pending in the shared context, not just this client.
    /// </summary>
    private async Task<SteamCuringClientDto> SaveAsync(SteamCuringClientDto client, Action<SteamCuringClientDto> change)
    {
        change(client);
        await DbContext.SaveChangesAsync();
        return client;
    }
}
