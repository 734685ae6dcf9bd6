/*
 * Sets SteamCuringResource as the localization resource for every controller that derives from
 * this base.
 */
using Zalvotia.Ics.SteamCuring.Localization;
using Volo.Abp.AspNetCore.Mvc;

namespace Zalvotia.Ics.SteamCuring;

public abstract class SteamCuringController : AbpControllerBase
{
    protected SteamCuringController()
    {
        LocalizationResource = typeof(SteamCuringResource);
    }
}
