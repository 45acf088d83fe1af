/*
 * Holds one scheduled job's identity, status and timing for the manager. The manager keys each
 * service by ServiceID, reads ServiceStatus and SchedulerConfiguration to decide when to start
 * Job, and writes the run counters and times back here. Job is not serialized. Its settings are
 * saved in JobData and handed to a new job object after loading.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PrilaTix
{
    public class CScheduledService
    {
        #region Fields

        /// <summary>
        /// The manager raises this when a service is due but its job is not Idle, and it then moves
        /// on without starting that job.
        /// </summary>
        public int Count_ExecutionSkipped = 0; //avoid running same job instance at realtime
        /// <summary>
        /// Raised on each start. While it is zero, the manager plans a one-time or multi-per-day
        /// service as if it had never run.
        /// </summary>
        public int Count_TotalExecution = 0;

        private Guid _uniqueId = Guid.NewGuid();
        private Int32 _serviceID = 0;
        private ScheduledServiceType _serviceType;
        /// <summary>
        /// Starts as Disabled. The manager only plans Enabled services, so a new service does not
        /// run until its status is changed.
        /// </summary>
        private ScheduledServiceStatus _serviceStatus = ScheduledServiceStatus.Disabled;
        private IJobImplementer _job;
        private CSchedulerConfiguration _schedulerConfiguration = new CSchedulerConfiguration();
        private String _serviceDescription = String.Empty, _serviceDescriptionShort = String.Empty;
        /// <summary>
        /// Both times start at DateUndefined, which the scheduler reads as never executed.
        /// </summary>
        private DateTime _lastExecutedAt = DateUndefined, _nextScheduledAt = DateUndefined;

        #endregion

        #region Properties

        public Guid UniqueId
        {
            get { return _uniqueId; }
        }

        public Int32 ServiceID
        {
            get { return _serviceID; }
            set { _serviceID = value; }
        }

        public ScheduledServiceType ServiceType
        {
            get { return _serviceType; }
            set { _serviceType = value; }
        }
        
        public ScheduledServiceStatus ServiceStatus
        {
            get { return _serviceStatus; }
            set { _serviceStatus = value; }
        }

        [XmlIgnore]
        public IJobImplementer Job
        {
            get { return _job; }
            set { _job = value; }
        }

        public List<Object> JobData { get; set; }

        /// <summary>
        /// Returns the attached job's own list, or a new empty list when there is no job. The
        /// JobData property is not read here.
        /// </summary>
        public List<Object> JobData_Get()
        {
            if (this.Job != null)
            {
                return ((this.Job.JobData));
            }
            else
            {
                return (new List<Object>());
            }
        }

        /// <summary>
        /// Does nothing when no job is attached. Otherwise the job and this object get the same
        /// list, so the saved copy matches what the job uses.
        /// </summary>
        public void JobData_Set(List<Object> _jobData)
        {
            if (this.Job != null)
            {
                this.Job.JobData = _jobData;
                this.JobData = _jobData;
            }
        }

        public CSchedulerConfiguration SchedulerConfiguration
        {
            get { return _schedulerConfiguration; }
            set { _schedulerConfiguration = value; }
        }

        public String ServiceDescription
        {
            get { return _serviceDescription; }
            set { _serviceDescription = value; }
        }
        public String ServiceDescriptionShort
        {
            get { return _serviceDescriptionShort; }
            set { _serviceDescriptionShort = value; }
        }

        public override string ToString()
        {
            if (this != null)
            {
                return Util.N2S(this.ServiceDescription);
            }
            else
            {
                return "";
            }
        }

        public DateTime LastExecutedAt
        {
            get { return _lastExecutedAt; }
            set { _lastExecutedAt = value; }
        }
        public DateTime NextScheduledAt
        {
            get { return _nextScheduledAt; }
            set { _nextScheduledAt = value; }
        }



        #endregion

        /// <summary>
        /// The multi-per-day planning compares LastExecutedAt with this value to spot a service
        /// that has never run.
        /// </summary>
        public static DateTime DateUndefined = Convert.ToDateTime("01-01-1900");
    }
}
