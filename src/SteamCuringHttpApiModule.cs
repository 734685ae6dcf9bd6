/*
 * Plugs this assembly's controllers into ASP.NET Core MVC and lets the SteamCuring localization
 * resource inherit the AbpUi texts.
 */
using Zalvotia.Ics.SteamCuring.Localization;
using Localization.Resources.AbpUi;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.Localization;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.SteamCuring;

[DependsOn(
    typeof(SteamCuringApplicationContractsModule),
    typeof(AbpAspNetCoreMvcModule))]
public class SteamCuringHttpApiModule : AbpModule
{
    public override void PreConfigureServices(ServiceConfigurationContext context)
    {
        PreConfigure<IMvcBuilder>(mvcBuilder =>
        {
            // This must run in PreConfigureServices, before the MVC builder is finished, or these
            // controllers would not be discovered; the IfNotExists form skips a second
            // registration of the same assembly.
            mvcBuilder.AddApplicationPartIfNotExists(typeof(SteamCuringHttpApiModule).Assembly);
        });
    }

    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpLocalizationOptions>(options =>
        {
            // Keys missing from SteamCuringResource fall back to the texts of AbpUiResource.
            options.Resources
                .Get<SteamCuringResource>()
                .AddBaseTypes(
                    typeof(AbpUiResource)
                );
        });
    }
}

public class SteamCuringApplicationContractsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        Configure<AbpLocalizationOptions>(options => options.Resources.Add<SteamCuringResource>());
}
