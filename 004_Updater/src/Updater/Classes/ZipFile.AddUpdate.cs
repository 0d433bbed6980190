using Ionic.Zip;
// DotNetZip reports the start and the end of a save through SaveProgressEventArgs.
using SaveEventArgs = Ionic.Zip.SaveProgressEventArgs;

namespace Updater.Classes
{
    public enum SelfExtractorFlavor
    {
        ConsoleApplication,
        WinFormsApplication
    }


    /// <summary>
    /// AddOnly is the zero value, so an unset AddOrUpdateAction field defaults to it.
    /// </summary>
    internal enum AddOrUpdateAction
    {
        AddOnly,
        AddOrUpdate
    }

    public delegate void SaveProgressEventHandler(object sender, SaveProgressEventArgs e);
    public delegate void SaveStartedEventHandler(object sender, SaveEventArgs e);
    public delegate void SaveCompletedEventHandler(object sender, SaveEventArgs e);
}
