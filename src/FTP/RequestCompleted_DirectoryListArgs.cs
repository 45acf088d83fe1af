using System;
using System.Collections.Generic;

namespace PrilaTix.FTP
{
    /// <summary>
    /// Stuff we sends as result of DownloadDirectoryInfo(...)
    /// </summary>
    public class RequestCompleted_DirectoryListArgs : EventArgs
    {
        public List<FTPFileSystem> FTPFileSystemList { get; set; }
        /// <summary>
        /// Lets a handler match this listing to the request that asked for it.
        /// </summary>
        public Guid RequestIdentifier { get; set; }
    }
}
