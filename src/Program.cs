namespace PrilaTix
{
    /// <summary>
    /// The program's start and the state its windows share.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The scanned site and the scheduled services of the running program.
        /// </summary>
        public static CAppDataState AppDataStore;
    }
}
