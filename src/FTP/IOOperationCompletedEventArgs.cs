/*
 * Reports an operation's server path and whether it succeeded.
 */
using System;

namespace PrilaTix.FTP
{
    public class IOOperationCompletedEventArgs : EventArgs
    {
        public Uri ServerPath { get; set; }
        public bool success { get; set; }
    }
}
