namespace RaltaLia.Instruments.MelvaVan
{
    /// <summary>
    /// Namespace class.
    /// </summary>
    public class NAMESPACE
    {
    }
}
