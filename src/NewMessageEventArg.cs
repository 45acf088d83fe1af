/*
 * Event arguments carrying one text message in a settable NewMessage property.
 */
using System;

namespace PrilaTix
{
    public class NewMessageEventArg : EventArgs
    {
        public string NewMessage { get; set; }
    }
}
