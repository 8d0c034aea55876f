using System;
using System.Collections.Generic;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Delegate for notifiying the app on the progress of a Download.
    /// </summary>
    public delegate void DownloadProgressDelegate(IStatus status);

    /// <summary>
    /// Delegate for notifying the app on the end of a download.
    /// </summary>
    public delegate void DownloadEndedDelegate(IStatus status);


    /// <summary>
    /// Tracks a batch of file downloads, raising progress and end events and recording per-file
    /// errors such as MD5 mismatches.
    /// </summary>
    public interface IDownloadManager
    {
        /// <summary>
        /// Raised as downloads advance; the status carries the progress information.
        /// </summary>
        event DownloadProgressDelegate DownloadProgress;
        /// <summary>
        /// Raised once the download run finishes, is cancelled or fails.
        /// </summary>
        event DownloadEndedDelegate DownloadEnded;

        /// <summary>
        /// Get the total Downloads the DownloadManager is administering.
        /// </summary>
        int TotalDownloads { get; }
        /// <summary>
        /// Get the completed downloads the DownloadManager is administering.
        /// </summary>
        int CurrentDownloads { get; }
        /// <summary>
        /// Get the total download number of bytes.
        /// </summary>
        long TotalDownloadBytes { get; }
        /// <summary>
        /// Get the current total number of bytes that have been downloaded.
        /// </summary>
        long CurrentDownloadBytes { get; }

        /// <summary>
        /// Get whether the DownloadManager checks for errors.
        /// </summary>
        bool CheckError { get; }

        /// <summary>
        /// Gets a dictionary of source file asset and an error associated with that file asset.
        /// </summary>
        Dictionary<IFileAsset, IStatus> Errors { get; }

        /// <summary>
        /// Start the download.
        /// </summary>
        void StartDownload();
        /// <summary>
        /// Cancel the ongoing/pending download.
        /// </summary>
        void CancelDownload();
        /// <summary>
        /// Retry the download of files who failed MD5 check.
        /// </summary>
        void RetryDownload();
        /// <summary>
        /// Ignore the MD5 error for the download of the source file asset.
        /// </summary>
        /// <param name="component">Source file asset to ignore</param>
        void Ignore(IFileAsset component);
        
        /// <summary>
        /// Returns the message of the most recent error recorded by the manager.
        /// </summary>
        String GetLastErrorMessage();
    }
}
