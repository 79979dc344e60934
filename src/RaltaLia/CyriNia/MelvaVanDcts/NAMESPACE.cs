namespace RaltaLia.CyriNia.MelvaVanDcts
{
    /// <summary>
    /// NAMESPACE : This class is used to generate a correct namespace to use all classes in this namespace without typing the entire namespace path.
    /// </summary>
    public class NAMESPACE
    {
    }
}
