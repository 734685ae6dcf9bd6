/*
 * A curing device, the inputs that create, rename and bind it, and its list's paging.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.SteamCuring.Clients.Dtos;

public class SteamCuringClientDto : EntityDto<Guid>
{
    public string Name { get; set; } = "";

    public Guid? ComponentId { get; set; }
}

public class CreateUpdateSteamCuringClientDto
{
    public string Name { get; set; } = "";
}

public class BindComponentSteamCuringClientDto
{
    public Guid ComponentId { get; set; }
}

public class SteamCuringClientGetListInput : PagedResultRequestDto;
