/*
 * Defines a two-state choice between hiding connections and showing the default.
 */
namespace RaltaLia.CyriNia.EvriFen
{
	public enum ShownConnections {Hide=0, Default=1};
}
