namespace PrilaTix
{
    /// <summary>Contains configuration settings for an external program job.</summary>
    public class CJob_ExternalProgram_Configuration
    {
        /// <summary>(String) Shell command, or path of the program file to run</summary>
        public string ShellCommandOrProgramFilePath { get; set; } = string.Empty;

        /// <summary>(String) Text the program output must contain for the job to succeed</summary>
        public string SuccessCriteria_FilterResponseText { get; set; } = string.Empty;

        /// <summary>(String) Text in the program output that makes the job fail</summary>
        public string FailureCriteria_FilterResponseText { get; set; } = string.Empty;

        /// <summary>(Boolean) Runs the program without showing its output window</summary>
        public bool Supress_Output_Window { get; set; }
    }
}
