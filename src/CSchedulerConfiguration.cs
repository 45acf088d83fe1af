using System;

namespace PrilaTix
{
    /// <summary>
    /// This holds the configuration info for the Scheduler objects.
    /// it has the details of the config which is required as
    /// 1. Which days the job will run
    /// 2. What time it should run
    /// 3. Until what time it should run
    /// 4. The Interval of repeatition for the job.
    /// </summary>
    public class CSchedulerConfiguration
    {

        #region -- Private Variables --

        private string _timeToScheduleEvent_Serialized = null;
        private int _repeatJobIntervalInMinutes = 0;

        #endregion -- Private Variables --

        #region -- Properties --

        public bool Enabled { get; set; }
        public bool RunOnMon { get; set; }
        public bool RunOnTue { get; set; }
        public bool RunOnWed { get; set; }
        public bool RunOnThu { get; set; }
        public bool RunOnFri { get; set; }
        public bool RunOnSat { get; set; }
        public bool RunOnSun { get; set; }
        /// <summary>
        /// Kept out of XML so only the text form below is saved; this class never copies between
        /// the two, so callers must keep them in step.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public DateTime TimeToScheduleEvent { get; set; }
        public string TimeToScheduleEvent_Serialized
        {
            get
            {
                return _timeToScheduleEvent_Serialized;
            }
            set
            {
                _timeToScheduleEvent_Serialized = value;
            }
        }

        /// <summary>
        /// Used to decide when to stop the job from being scheduled next day onwards.
        /// </summary>
        public DateTime RepeatUntil { get; set; }

        /// <summary>
        /// Stored as given; no range check is made here.
        /// </summary>
        public int RepeatJobIntervalInMinutes
        {
            get
            {
                return _repeatJobIntervalInMinutes;
            }
            set
            {
                _repeatJobIntervalInMinutes = value;
            }
        }

        /// <summary>
        /// To which type of Frequencies the config is set to.
        /// </summary>
        public SchedulerFrequencyTypes SchedulerFrequencyType = SchedulerFrequencyTypes.OneTimeExeuction;

        #endregion -- Properties --

        #region -- Public Methods --

        public CSchedulerConfiguration()
        {
            // Defaults are relative to when the object is built: created at 09:30 it plans the run
            // for 09:31 and repeats until 09:30 the next day.
            TimeToScheduleEvent = System.DateTime.Now.AddMinutes(1);
            RepeatUntil = System.DateTime.Now.AddDays(1);
        }

        /// <summary>
        /// Checks only the weekday flags; Enabled and RepeatUntil are not looked at here.
        /// </summary>
        public bool PlannedToExecuteToday()
        {
            // DayOfWeek.ToString() gives the enum name, which is English whatever the current
            // culture, so the lowercase literals below always match. Now is read once here, so the
            // day cannot change during the call.
            string currentDayOfWeek = System.DateTime.Now.DayOfWeek.ToString().ToLowerInvariant();

            if (currentDayOfWeek == "monday" && this.RunOnMon)
            {
                return true;
            }
            else if (currentDayOfWeek == "tuesday" && this.RunOnTue)
            {
                return true;
            }
            else if (currentDayOfWeek == "wednesday" && this.RunOnWed)
            {
                return true;
            }
            else if (currentDayOfWeek == "thursday" && this.RunOnThu)
            {
                return true;
            }
            else if (currentDayOfWeek == "friday" && this.RunOnFri)
            {
                return true;
            }
            else if (currentDayOfWeek == "saturday" && this.RunOnSat)
            {
                return true;
            }
            else if (currentDayOfWeek == "sunday" && this.RunOnSun)
            {
                return true;
            }

            // Reached when today's flag is off; with no RunOn flag set, every day returns false.
            return false;
        }


        #endregion -- Public Methods --

        #region -- Private Methods --

        /// <summary>
        /// check if to execute the job on given day on interval basis
        /// </summary>
        private bool PlannedToExecuteOnGivenDayInterval(int _dayToAdd)
        {
            // The day is the local clock shifted by _dayToAdd days, which may be negative; 0 gives
            // the same answer as PlannedToExecuteToday.
            string currentDayOfWeek = System.DateTime.Now.AddDays(_dayToAdd).DayOfWeek.ToString().ToLowerInvariant();

            if (currentDayOfWeek == "monday" && this.RunOnMon)
            {
                return true;
            }
            else if (currentDayOfWeek == "tuesday" && this.RunOnTue)
            {
                return true;
            }
            else if (currentDayOfWeek == "wednesday" && this.RunOnWed)
            {
                return true;
            }
            else if (currentDayOfWeek == "thursday" && this.RunOnThu)
            {
                return true;
            }
            else if (currentDayOfWeek == "friday" && this.RunOnFri)
            {
                return true;
            }
            else if (currentDayOfWeek == "saturday" && this.RunOnSat)
            {
                return true;
            }
            else if (currentDayOfWeek == "sunday" && this.RunOnSun)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// if frequency is multiple executions in day basis.
        /// this calculates what is the next appropriate time.
        /// </summary>
        public DateTime NextScheduleFor_DayWise_MultipleExecutionJob()
        {
            // Works on a copy, so the stored TimeToScheduleEvent is left unchanged.
            DateTime _timeToScheduleEvent = TimeToScheduleEvent;

            //today shedule time
            _timeToScheduleEvent = new DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, _timeToScheduleEvent.Hour, _timeToScheduleEvent.Minute, _timeToScheduleEvent.Second);

            //check if the planned time for today has already passed: the next run is the first
            //interval step after now, or the same time tomorrow when no interval is set
            if (_timeToScheduleEvent <= System.DateTime.Now)
            {
                return (RepeatJobIntervalInMinutes > 0) ? _timeToScheduleEvent.AddMinutes((Math.Floor((System.DateTime.Now - _timeToScheduleEvent).TotalMinutes / RepeatJobIntervalInMinutes) + 1) * RepeatJobIntervalInMinutes) : _timeToScheduleEvent.AddDays(1);
            }

            //if todays shedule time has not passed yet
            return _timeToScheduleEvent;
        }


        #endregion -- Private Methods --

        public enum SchedulerFrequencyTypes
        {
            Daily,
            MultipleExecutionPerDay,
            OneTimeExeuction
        }
    }
}
