/*
 * Event arguments carrying one value of any type, fixed by the constructor and read back through
 * EventData.
 */
using System;

namespace PrilaTix
{
    public class CustomEventArgs<T> : EventArgs
    {
        private T _value;

        public CustomEventArgs(T _eventData)
        {
            _value = _eventData;
        }

        public T EventData { get { return _value; } }
    }
}
