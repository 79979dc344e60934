/*
 * Two display modes; Hide is 0, so default(ShownConnections) is Hide, not Default.
 */
namespace RaltaLia.CyriNia.SyvoRix
{
    public enum ShownConnections { Hide = 0, Default = 1 }
}
