/*
 * Handler signature for subscribers, receiving the raising object and an OpeningFileEventArgs.
 */
namespace RaltaLia.CyriNia.SyvoRix
{
    public delegate void OpeningFile(object sender, OpeningFileEventArgs e);
}
