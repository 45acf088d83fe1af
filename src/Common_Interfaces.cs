/*
 * Defines the contracts shared across the program. IJobImplementer is a startable and stoppable
 * job that raises events of EventHandler_JobActionNotification on an execution error, on
 * completion and when it fails to start. The FTP interfaces describe one directory-listing entry
 * and a directory node that refers to its parent by identifier.
 */
namespace PrilaTix {
    using PrilaTix.FTP;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public interface IJobImplementer {
        /// <summary>
        /// Subscribers receive the job itself as sender, typed as IJobImplementer, together with an
        /// ActionResult.
        /// </summary>
        event EventHandler_JobActionNotification JobExecutionError;
        event EventHandler_JobActionNotification JobCompleted;
        event EventHandler_JobActionNotification JobFailedToStart;
        CMonitoring_Job_ReportManager ReportManager { get; set; }
        StringBuilder ExecutionLog { get; set; }
        JobStatus JobStatus { get; set; }
        List<object> JobData { get; set; }
        object JobConfiguration_DataView { get; set; }
        Int32 ServiceInstanceId { get; set; }
        Int32 TimerIntervalInSeconds { get; }
        Int32 TotalErrorOccuredDuringExecution { get; set; }
        void StopJob();
        /// <summary>
        /// The optional flag defaults to true, so a caller that passes only the interval gets the
        /// auto-restart behaviour.
        /// </summary>
        void StartJob(Int32 _timerIntervalInSeconds, Boolean _autoRestartTimerForNextJob = true);
    }
}
namespace PrilaTix.FTP {
    using System;

    public interface IFTPFileSystem {
        string OriginalRecordString { get; set; }
        FTPDirectoryListingStyle DirectoryListingStyle { get; set; }
        Uri Url { get; set; }
        string Name { get; set; }
        Boolean IsDirectory { get; set; }
        DateTime ModifiedTime { get; set; }
        Int32 Size { get; set; }
        String Owner { get; set; }
        String Permissions { get; set; }
        FTPContentType ContentType { get; set; }
    }

    public interface IDirectory {
        string Identifier { get; set; }
        string Name { get; set; }
        string ImageID { get; set; }
        String ParentIdentifier { get; set; }
    }
}
