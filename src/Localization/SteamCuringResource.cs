/*
 * The localization resource of the SteamCuring module.
 */
namespace Zalvotia.Ics.SteamCuring.Localization;

public class SteamCuringResource;
