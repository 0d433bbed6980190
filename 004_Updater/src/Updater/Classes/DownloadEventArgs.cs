namespace Updater.Classes
{
    /// <summary>
    /// Matches the save handlers' sender-plus-arguments shape, so subscribers follow one pattern.
    /// </summary>
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);
}
