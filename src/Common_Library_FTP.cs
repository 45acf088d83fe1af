/*
 * Declares the job-notification delegates and the FTP enumerations.
 * EventHandler_JobActionNotification types its sender as IJobImplementer, so handlers can reach
 * the job without casting.
 */
namespace PrilaTix {
    using PrilaTix.FTP;
    using System;

    public delegate void EventHandler_JobActionNotification(IJobImplementer sender, ActionResult e);
    public delegate void CallBackDelegate_AnyEventWithStandardParams(Object sender, EventArgs e);
}
namespace PrilaTix.FTP {
    public enum FTPDirectoryListingStyle { IIS, UNIX }
    public enum FTPProtocol { FTP, FTPS, SFTP }
    public enum FTPContentType { directory, file, link, file_block, special_character_file, named_pipe, socket, undefined }
    public enum FTPClientManagerStatus { Idle, Downloading, Working }
}
