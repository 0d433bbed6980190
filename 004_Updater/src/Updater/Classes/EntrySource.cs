namespace Updater.Classes
{
    /// <summary>
    ///   Indicates the source of an entry in a ZipFile.
    /// </summary>
    enum EntrySource
    {
        /// <summary>
        ///   No source has been set for the entry.
        /// </summary>
        None,

        /// <summary>
        ///   The source for the ZipEntry data is the filesystem. 
        /// </summary>
        Filesystem,

        /// <summary>
        ///   The source for the ZipEntry data is a stream.
        /// </summary>
        Zipfile
    }
}
