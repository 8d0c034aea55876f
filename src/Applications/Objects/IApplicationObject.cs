/*
 * Declares the callback signature used to report a completed download's status.
 */
namespace Interfaces.Applications.Objects
{
	public delegate void DownloadCompletedDelegate(IStatus status);
}
