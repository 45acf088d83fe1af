/*
 * Reports a finished download: its server path and local file.
 */
using System;
using System.IO;

namespace PrilaTix.FTP
{
    public class FileDownloadCompletedEventArgs : EventArgs
    {
        public Uri ServerPath { set; get; }
        public FileInfo LocalFile { set; get; } 
    }
}
