/*
 * Declares an empty public class with a do-nothing parameterless constructor.
 */
namespace RaltaLia.CyriNia.ValroVik
{
  public class NAMESPACE
  {
    public NAMESPACE()
    {
    }
  }
}
