/*
 * Event arguments carrying a single string, fixed by the constructor and read back through
 * EventData.
 */
using System;

namespace PrilaTix
{
    public class SimpleTextEventArgs : EventArgs
    {
        private string _value;

        public SimpleTextEventArgs(string _eventData)
        {
            _value = _eventData;
        }

        public string EventData { get { return _value; } }
    }
}
