/*
 * Two-value option for whether connections are hidden or shown by default.
 */
namespace RaltaLia.CyriNia.BelraDor
{
    public enum ShownConnections
    { 
        /// <summary>
        /// Hide is 0, so an uninitialized ShownConnections value means Hide.
        /// </summary>
        Hide,
        Default
    }
}
