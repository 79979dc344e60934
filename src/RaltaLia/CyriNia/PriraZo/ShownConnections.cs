/*
 * Two-state choice, Hide or Default, used by the ShownConnections setting.
 */
namespace RaltaLia.CyriNia.PriraZo
{
    public enum ShownConnections
    {
        Hide = 0,
        Default = 1
    }
}
