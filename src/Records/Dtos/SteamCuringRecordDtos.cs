/*
 * A device reading in full and short, a beam's curing record, and their lists' paging.
 */
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.SteamCuring.Records.Dtos;

public class SteamCuringRecordMinDto : EntityDto<Guid>
{
    public double Temperature { get; set; }

    public double Humidity { get; set; }

    public DateTime CreationTime { get; set; }
}

public class SteamCuringRecordDto : SteamCuringRecordMinDto
{
    public Guid ClientId { get; set; }

    public Guid? ComponentId { get; set; }
}

public class SteamCuringBeamRecordDto : EntityDto<Guid>
{
    public Guid BeamId { get; set; }
}

public class SteamCuringRecordGetListInput : PagedResultRequestDto;

public class SteamCuringBeamRecordGetListInput : PagedResultRequestDto;
