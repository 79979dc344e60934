/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace RaltaLia.CyriNia
{
    public class NAMESPACE
    {
        public NAMESPACE()
        {
        }
    }
}
