using System;
using System.Linq;
using System.Text;

namespace PrilaTix
{
    public class ActionResult : EventArgs
    {
        //The actual exception which shows internal exception message, and stack trace if debugger is attached
        public Exception exception;
        //Any event argument specification if required.
        public object Args;
        //Any parseable return value is specified here in the expected type and syntax as specified by action
        public object resultData;
        //Indicates the service instance id for which the job is executing
        public Int32 ServiceInstanceID;
        //Gets or sets the actual ExecutionTime variable
        long _requestExecutionTimeMS = 0;
        /// <summary>
        /// Setting milliseconds also sets whole seconds by integer division, so 2500 gives 2.
        /// Values under 100 give 0 seconds, and 100 to 999 also give 0 through the division.
        /// </summary>
        public long requestExecutionTimeMS
        {
            //Raw MilliSeconds
            get { return _requestExecutionTimeMS; }
            set
            {
                _requestExecutionTimeMS = value;
                _requestExecutionTimeSeconds = 0;
                if (_requestExecutionTimeMS >= 100)
                {
                    _requestExecutionTimeSeconds = _requestExecutionTimeMS / 1000;
                }
            }
        }
        //This gets a dump in second from milisecond representation
        long _requestExecutionTimeSeconds;
        /// <summary>
        /// Setting seconds overwrites milliseconds with value times 1000, so 3 gives 3000. Zero or
        /// negative values give 0 milliseconds.
        /// </summary>
        public long requestExecutionTimeSeconds
        {
            get { return _requestExecutionTimeSeconds; }
            set
            {
                _requestExecutionTimeSeconds = value;
                _requestExecutionTimeMS = 0;
                if (value > 0)
                {
                    _requestExecutionTimeMS = value * 1000;
                }
            }
        }
        //Job completion/success status
        public Boolean success = true;
        //Status Message, usually 'OK'
        public String statusMesssage = "";
        //Status Code as recieved from webservice call, defaults to -1 for unknown
        public int statusCode = -1;

        /// <summary>
        /// This Message Will be send to a notification subscription.
        /// </summary>
        public String ShortErrorforNotification = String.Empty;
        /// <summary>
        /// This Message will be send to a notificatio subscription as attachment or sub message.
        /// </summary>
        public StringBuilder DetailedErrorforNotification = new StringBuilder();
    }
}
