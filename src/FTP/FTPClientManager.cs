using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace PrilaTix.FTP
{
    /// <summary>
    /// Lists and downloads folders of an FTP server through FtpWebRequest, with the options of
    /// its FTPConnectionSettings. In meta-generator mode a download transfers nothing and records
    /// the remote tree into FSMonitoring_Base instead.
    /// </summary>
    public class FTPClientManager
    {
        #region Events
        /// <summary>
        /// Raised once for each item (listing or file) that fails; the operation then goes on.
        /// </summary>
        public event EventHandler<ErrorEventArgs> ErrorOccurred;
        /// <summary>
        /// Raised exactly once at the end of every DownloadDirectoriesAndFiles call, also after
        /// errors or a stop.
        /// </summary>
        public event EventHandler AllFilesDownloadCompleted;
        /// <summary>
        /// Raised with the listing when GetSubDirectoriesAndFiles is asked to announce it.
        /// </summary>
        public event EventHandler<RequestCompleted_DirectoryListArgs> RequestCompleted_DirectoryList;
        #endregion

        private FTPConnectionSettings _connectionSettings;
        private CFSMonitoring_Base _fsMonitoring_Base = new CFSMonitoring_Base();

        public FTPClientManager(FTPConnectionSettings _settings)
        {
            this._connectionSettings = _settings;
        }

        #region Properties
        /// <summary>
        /// The settings given to the constructor (not a copy); RootURI is the folder that
        /// GetSubDirectoriesAndFiles lists.
        /// </summary>
        public FTPConnectionSettings ConnectionSettings
        {
            get { return this._connectionSettings; }
        }

        /// <summary>
        /// The mode a caller hands on to GetSubDirectoriesAndFiles and DownloadDirectoriesAndFiles.
        /// </summary>
        public bool MetaGeneratorMode { get; set; }

        /// <summary>
        /// Set to true to end a running download after the current item.
        /// </summary>
        public bool StopCurrentOperation { get; set; }

        /// <summary>
        /// Receives the files and folders found by a meta-generator download; its Exclude_Folders
        /// and Exclude_FileTypes decide what is left out.
        /// </summary>
        public CFSMonitoring_Base FSMonitoring_Base
        {
            get { return this._fsMonitoring_Base; }
            set { this._fsMonitoring_Base = value; }
        }
        #endregion

        #region Listing and download
        /// <summary>
        /// Lists the immediate children of ConnectionSettings.RootURI with one LIST request.
        /// </summary>
        /// <param name="_requestIdentifier">Handed back in RequestCompleted_DirectoryList.</param>
        /// <param name="_metaGeneratorMode">If true, folders marked in FSMonitoring_Base.Exclude_Folders are left out.</param>
        /// <param name="_raiseRequestCompleted">If true, RequestCompleted_DirectoryList is raised with the listing.</param>
        /// <returns>The entries; empty when the listing failed (ErrorOccurred is raised then).</returns>
        public List<FTPFileSystem> GetSubDirectoriesAndFiles(Guid _requestIdentifier, bool _metaGeneratorMode, bool _raiseRequestCompleted)
        {
            List<FTPFileSystem> _entries = ListFolder(ConnectionSettings.RootURI, _metaGeneratorMode);
            if (_raiseRequestCompleted && RequestCompleted_DirectoryList != null)
                RequestCompleted_DirectoryList(this, new RequestCompleted_DirectoryListArgs() { FTPFileSystemList = _entries, RequestIdentifier = _requestIdentifier });
            return _entries;
        }

        /// <summary>
        /// Downloads the given entries, folders with everything below them, into _localFolder.
        /// Raises AllFilesDownloadCompleted once at the end.
        /// </summary>
        /// <param name="_overwrite">If false, files that already exist locally are kept.</param>
        /// <param name="_metaGeneratorMode">If true, nothing is transferred: every file and folder
        /// of the tree goes into FSMonitoring_Base, and _localFolder is not used.</param>
        public void DownloadDirectoriesAndFiles(List<FTPFileSystem> _entries, string _localFolder, bool _overwrite, bool _metaGeneratorMode)
        {
            try
            {
                Download(_entries, _localFolder, _overwrite, _metaGeneratorMode);
            }
            finally
            {
                if (AllFilesDownloadCompleted != null)
                    AllFilesDownloadCompleted(this, new EventArgs());
            }
        }

        private void Download(List<FTPFileSystem> _entries, string _localFolder, bool _overwrite, bool _metaGeneratorMode)
        {
            foreach (FTPFileSystem _entry in _entries)
            {
                if (StopCurrentOperation)
                    return;
                try
                {
                    if (_entry.IsDirectory)
                    {
                        string _subFolder = "";
                        if (_metaGeneratorMode)
                        {
                            FSMonitoring_Base.Add_Directory_MetaInfo(_entry);
                        }
                        else
                        {
                            _subFolder = Path.Combine(_localFolder, _entry.Name);
                            Directory.CreateDirectory(_subFolder);
                        }

                        Download(ListFolder(_entry.Url, _metaGeneratorMode), _subFolder, _overwrite, _metaGeneratorMode);
                    }
                    else if (_metaGeneratorMode)
                    {
                        FSMonitoring_Base.Add_File_MetaInfo(_entry);
                    }
                    else
                    {
                        DownloadFile(_entry, Path.Combine(_localFolder, _entry.Name), _overwrite);
                    }
                }
                catch (Exception _e)
                {
                    OnErrorOccurred(_e);
                }
            }
        }

        /// <summary>
        /// One LIST request of the folder at _folderUri; on failure ErrorOccurred is raised and the
        /// list is empty.
        /// </summary>
        private List<FTPFileSystem> ListFolder(Uri _folderUri, bool _metaGeneratorMode)
        {
            List<FTPFileSystem> _entries = new List<FTPFileSystem>();
            try
            {
                FtpWebRequest _request = CreateRequest(_folderUri, WebRequestMethods.Ftp.ListDirectoryDetails, ConnectionSettings.KeepAlive);
                using (FtpWebResponse _response = (FtpWebResponse)_request.GetResponse())
                using (StreamReader _reader = new StreamReader(_response.GetResponseStream()))
                {
                    string _line;
                    while ((_line = _reader.ReadLine()) != null)
                    {
                        FTPFileSystem _entry = FTPFileSystem.Parse(_line, _folderUri);
                        if (_entry == null)
                            continue;
                        if (_metaGeneratorMode && _entry.IsDirectory && Util.IsFolderMarkedForExclusion(_entry.Name, FSMonitoring_Base.Exclude_Folders))
                            continue;
                        _entries.Add(_entry);
                    }
                }
            }
            catch (Exception _e)
            {
                OnErrorOccurred(_e);
                _entries.Clear();
            }
            return _entries;
        }

        private void DownloadFile(FTPFileSystem _file, string _localFilePath, bool _overwrite)
        {
            if (File.Exists(_localFilePath) && !_overwrite)
                return;

            FtpWebRequest _request = CreateRequest(_file.Url, WebRequestMethods.Ftp.DownloadFile, ConnectionSettings.KeepAliveIOOperations);
            using (FtpWebResponse _response = (FtpWebResponse)_request.GetResponse())
            using (Stream _remote = _response.GetResponseStream())
            using (FileStream _local = new FileStream(_localFilePath, FileMode.Create, FileAccess.Write))
            {
                _remote.CopyTo(_local);
            }
        }

        private FtpWebRequest CreateRequest(Uri _uri, string _method, bool _keepAlive)
        {
            FtpWebRequest _request = (FtpWebRequest)WebRequest.Create(_uri);
            _request.Method = _method;
            _request.Credentials = ConnectionSettings.Credential;
            _request.UsePassive = ConnectionSettings.PassiveMode;
            _request.UseBinary = ConnectionSettings.UseBinary;
            _request.EnableSsl = ConnectionSettings.EnableSSL;
            _request.KeepAlive = _keepAlive;
            _request.Timeout = ConnectionSettings.RequestTimeout;
            _request.ReadWriteTimeout = ConnectionSettings.RequestTimeout_ReadWrite;
            return _request;
        }

        protected virtual void OnErrorOccurred(Exception _e)
        {
            if (ErrorOccurred != null)
                ErrorOccurred(this, new ErrorEventArgs() { ErrorException = _e });
        }
        #endregion
    }
}
