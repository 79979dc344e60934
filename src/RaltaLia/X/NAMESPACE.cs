/*
 * Declares the RaltaLia.X namespace with one class holding no state or behaviour.
 */
namespace RaltaLia.X
{
    public class NAMESPACE
    {
        public NAMESPACE()
        {
        }
    }
}
