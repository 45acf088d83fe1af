using System;
using System.Timers;
using System.Windows.Forms;
using System.ComponentModel;

namespace PrilaTix
{
    /// <summary>
    /// This class provides an intruface to perform repeated task at certain interval using the MicrosoftSystem.Timers.Timer.
    /// This class can work with a windows form class to provide an synching object   
    /// </summary>
    public class CTimerJob
    {
        bool _autoRestartTimerForNextJob;

        /// <summary>
        /// If true, this class would restart the timer at the specific interval automatically after 
        /// primary execution   
        /// </summary>
        public bool AutoRestartTimerForNextJob
        {
            get { return _autoRestartTimerForNextJob; }
            set { _autoRestartTimerForNextJob = value; }
        }

        /// <summary>
        /// Set by Stop and cleared by Start. It keeps an elapsed callback that is already running
        /// from turning the timer back on.
        /// </summary>
        bool UserRequestedToStop = false;
        /// <summary>
        /// This methods stops the timer, and prevents the next iteration of job execution; the timer
        /// is disposed, so an elapsed callback already running cannot turn it back on.
        /// </summary>
        public void Stop()
        {
            UserRequestedToStop = true;
            theTimer.Enabled = false;
            theTimer.Dispose();
        }
        System.Timers.Timer theTimer;
        public event EventHandler<ElapsedEventArgs> ExecutionTime;
        JobStatus _jobStatus = JobStatus.Idle;
        public JobStatus JobStatus
        {
            get { return _jobStatus; }
            set { _jobStatus = value; }
        }
        /// <summary>
        /// Gets the timer interval in seconds in case of a running job
        /// </summary>
        public int TimerIntervalInSeconds
        {
            get
            {
                if (theTimer != null)
                {
                    // The interval is held in milliseconds, so 90000 reads back as 90 seconds.
                    return Convert.ToInt32(theTimer.Interval / 1000);
                }
                else
                    return 0;
            }
        }
        /// <summary>
        /// This method start timer with the specified interval.
        /// </summary>
        /// <param name="_timerInterval">The time after which to execute the timer milliseconds after </param>
        /// <param name="_autoRestartTimerForNextJob">If true, restarts the timer for next job after primary execution</param>
        /// <param name="_synchronizingObject">An instance of invokable object to use as synchronizing for the Elapsed event. Do not use if you are 
        /// performing Grid opertations. Defaults to null.</param>
        public void Start(double _timerInterval, Boolean _autoRestartTimerForNextJob = true, ISynchronizeInvoke _synchronizingObject = null)
        {
            // Start does nothing unless the status is Idle. While the job is marked Working, a new
            // timer is not created.
            if (JobStatus != JobStatus.Idle)
                return;
            // Each Start makes a new timer. The earlier one is disposed, so it fires no more.
            if (theTimer != null)
                theTimer.Dispose();
            theTimer = new System.Timers.Timer(_timerInterval);
            theTimer.AutoReset = _autoRestartTimerForNextJob;
            AutoRestartTimerForNextJob = _autoRestartTimerForNextJob;
            if (_synchronizingObject != null)
                theTimer.SynchronizingObject = _synchronizingObject;
            theTimer.Elapsed += new ElapsedEventHandler(Timer_Elapsed);
            UserRequestedToStop = false;
            theTimer.Enabled = true;


        }

        protected void OnExecutionTime(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (ExecutionTime != null)
                {
                    ExecutionTime(sender, e);
                }
            }
            catch (Exception ex)
            {
                if (System.Diagnostics.Debugger.IsAttached)
                    MessageBox.Show(ex.Message, "Error in CJob::OnExecutionTime");
            }
        }

        /// <summary>
        /// This controls the execution of timer job
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer that fired, which a later Start may already have replaced in theTimer.
            System.Timers.Timer _timer = (System.Timers.Timer)sender;
            try
            {
                try
                {
                    // The timer is turned off before the job runs, so a long run cannot overlap
                    // with the next tick even when AutoReset is on.
                    _timer.Enabled = false;

                    OnExecutionTime(this, e);
                    if (AutoRestartTimerForNextJob)
                    {
                        //If the user has requested to stop, then the timer needs to be stopped, 
                        //even if auto-restart is enabled
                        //This would prevent the next iteration of the job to be executed
                        if (!UserRequestedToStop)
                            _timer.Enabled = true;
                    }

                    // Keeps the timer reachable until the handler has finished.
                    GC.KeepAlive(_timer);
                }
                catch (Exception ex)
                {
                    if (System.Diagnostics.Debugger.IsAttached)
                        MessageBox.Show(ex.Message, "Error in CJob::Timer_Elapsed");
                }
            }
            finally
            {
                // A timer that will not fire again is disposed here. After that, Start must be
                // called again to create a new one.
                if (UserRequestedToStop || AutoRestartTimerForNextJob == false)
                {
                    _timer.Dispose();
                }
            }
        }

    }
}
