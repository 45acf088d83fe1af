using System;

namespace PrilaTix.FTP
{
    /// <summary>
    /// Provides more progress information during a IO operation. Ex
    /// Downloadving folder test will download all sub items inside test and sub folders.
    /// </summary>
   public class IOProgressEventArgs : EventArgs
   {
       /// <summary>
       /// Shows the progress in terms of how many stuff are currently processed/downloaded
       /// NOTE: In case of multiple downloads this value will not be accurate.
       /// </summary>
       public int currentItemInProgress { get; set; }

       /// <summary>
       /// Shows the progress in terms of how the total stuff we have to download
       /// NOTE: In case of multiple downloads this value will not be accurate.
       /// </summary>
       public int totalItemsInQueue { get; set; }

       /// <summary>
       /// Description of the operation.
       /// </summary>
       public string DescOfIteminProgress = string.Empty;
   }
}
