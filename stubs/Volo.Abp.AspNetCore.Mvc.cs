/*
 * Stand-in for Volo.Abp.AspNetCore.Mvc (not served here): controller base, MVC module, parts.
 */
using System.Reflection;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Modularity;

namespace Volo.Abp.AspNetCore.Mvc;

public abstract class AbpControllerBase : ControllerBase
{
    public Type? LocalizationResource { get; set; }
}

public class AbpAspNetCoreMvcModule : AbpModule
{
    /// <summary>
    /// Only adds controllers and replays pre-configured builder actions, unlike the library module,
    /// which also builds its conventional controllers.
    /// </summary>
    public override void ConfigureServices(ServiceConfigurationContext context) =>
        context.Services.ExecutePreConfiguredActions(context.Services.AddControllers());
}

public static class AbpMvcBuilderExtensions
{
    public static void AddApplicationPartIfNotExists(this IMvcBuilder builder, Assembly assembly)
    {
        if (builder.PartManager.ApplicationParts.All(p => (p as AssemblyPart)?.Assembly != assembly))
        {
            builder.AddApplicationPart(assembly);
        }
    }
}
