/*
 * Carries the exception behind an error event to its handlers.
 */
using System;

namespace PrilaTix.FTP
{
    public class ErrorEventArgs : System.EventArgs
    {
        public Exception ErrorException { get; set; }
    }
}
