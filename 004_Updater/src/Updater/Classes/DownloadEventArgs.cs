/*
 * Carries download progress as an integer percentage to handlers matching the delegate below.
 */
using System;

namespace Updater.Classes
{
    public delegate void DownloadProgressHandler(object sender, DownloadEventArgs e);

    public class DownloadEventArgs : EventArgs
    {
        public DownloadEventArgs(int percentDone)
        {
            PercentDone = percentDone;
        }

        /// <summary>
        /// Set only in the constructor, with no range check.
        /// </summary>
        public int PercentDone { get; private set; }
    }
}
