/*
 * Route prefixes for the steam-curing API, each composed from Base.
 */
namespace Zalvotia.Ics.SteamCuring;

public class SteamCuringHttpRouteConsts
{
    public const string Base = "/api/ics/steam-curing";

    public const string Clients = $"{Base}/clients";

    public const string Records = $"{Base}/records";
}
