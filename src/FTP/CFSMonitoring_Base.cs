using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PrilaTix.FTP
{
    /// <summary>
    /// Base Class for the Core Library to perform Snapshot taking
    /// and comparing Snapshot Functionalities for directories that might
    /// be hosted on any of the different types of systems.
    /// This class can basically use the FTPConnection to establish connection.
    /// </summary>
    public class CFSMonitoring_Base
    {
        private FTPConnectionSettings _connectionSettings = new FTPConnectionSettings();
        public FTPConnectionSettings ConnectionSettings
        {
            get { return this._connectionSettings; }
            set { this._connectionSettings = value; }
        }

        public DateTime BaseLine_Created_On { get; set; }

        private CDirStructure _rootFolder = new CDirStructure();

        public CDirStructure RootFolder
        {
            get { return this._rootFolder; }
            set { this._rootFolder = value; }
        }

        public List<string> Exclude_FileTypes = new List<string>();
        public List<string> Exclude_Folders = new List<string>();
        public List<string> Critical_Files = new List<string>();

        /// <summary>
        /// Adds a directory related information on the root folder which
        /// should be the root folder of a snapshot.
        /// </summary>
        /// <param name="_directory">The directory to add.</param>
        public void Add_Directory_MetaInfo(FTPFileSystem _directory)
        {
            // Directories are added without any exclusion check.
            try
            {
                this.RootFolder.SubFolders.Add(_directory);
            }
            catch (Exception _e)
            {
                Util.Assert(_e);
            }
        }

        /// <summary>
        /// Adds a File related information to the root folder unless its file type is excluded.
        /// </summary>
        /// <param name="_file">The file to add.</param>
        public void Add_File_MetaInfo(FTPFileSystem _file)
        {
            try
            {
                // Exclusion is checked only when a file is added. Files already in the list, or
                // loaded from a file, are not filtered.
                if (Util.IsFileTypeMarkedForExclusion(_file.Name, Exclude_FileTypes))
                    return;

                this.RootFolder.Files.Add(_file);
            }
            catch (Exception _e)
            {
                Util.Assert(_e);
            }
        }

        /// <summary>
        /// Saves different sets of information that might have been gathered
        /// from a Snapshot to the local file system as a file in xml format.
        /// </summary>
        /// <returns>True if the file was saved.</returns>
        public bool SaveDataToLocalFile(string _defaultFileName = "")
        {
            CFSMonitoring_Base_SerealizationContents _metaInfo = new CFSMonitoring_Base_SerealizationContents();
            XmlSerializer serializer = null;
            TextWriter writer = null;
            try
            {
                string fName = "";
                fName = Util.GetSaveAs_FileName(_defaultFileName, "xml", "Save Metadata as...", 
                                "XML Configuration File|*.xml", 1);

                //Ensure we have a file name value.
                if (Util.N2S(fName).Trim().Length == 0)
                    return false;

                // A copy is saved, so blanking its password (to keep it out of the XML file)
                // leaves the live settings able to log in.
                _metaInfo.ConnectionSettings = this.ConnectionSettings.GetCopy();
                _metaInfo.ConnectionSettings.Password = "";
                // XmlSerializer cannot write a System.Uri, so the root address is stored as its
                // original string and rebuilt on load.
                _metaInfo.ConnectionSettings_RootURI = this.ConnectionSettings.RootURI.OriginalString;
                _metaInfo.BaseFolderURL = this.RootFolder.URLText;

                _metaInfo.BaseLine_Created_On = this.BaseLine_Created_On;
                _metaInfo.Critical_Files = this.Critical_Files;
                _metaInfo.Exclude_Folders = this.Exclude_Folders;
                _metaInfo.Exclude_FileTypes = this.Exclude_FileTypes;

                _metaInfo.FilesMetaData = this.RootFolder.Files;
                _metaInfo.FoldersMetaData = this.RootFolder.SubFolders;

                serializer = new XmlSerializer(typeof(CFSMonitoring_Base_SerealizationContents));
                // Passing false overwrites an existing file instead of appending to it.
                writer = new StreamWriter(fName, false, System.Text.Encoding.UTF8);
                serializer.Serialize(writer, _metaInfo);
                
                return true;

            }
            catch (Exception _e)
            {
                // XmlSerializer wraps the real cause in an InvalidOperationException, so the inner
                // message is shown too.
                if (_e.InnerException != null)
                    Util.ShowError(_e.Message + Environment.NewLine + "Detailed Error Description:" + Environment.NewLine + _e.InnerException.Message);
                else
                    Util.ShowError(_e.Message);
                return false;
            }
            finally
            {
                serializer = null;
                _metaInfo = null;

                // The writer is null if the file name was empty or the StreamWriter could not be
                // created.
                if (writer != null)
                    writer.Close();
                writer = null;
            }

        }

        /// <summary>
        /// Loads different sets of gathered Snapshot information from a
        /// file usually in xml format and stores it in a new
        /// CFSMonitoring_Base instance.
        /// </summary>
        /// <param name="_metaFilePath">Path of the metadata file.</param>
        /// <param name="_metaInfo">Receives the loaded snapshot.</param>
        /// <returns>Null on success, otherwise the error that occurred.</returns>
        public static Exception LoadDataFromMetaFile(string _metaFilePath, ref CFSMonitoring_Base _metaInfo)
        {
            CFSMonitoring_Base_SerealizationContents _meta;
            XmlSerializer _serializer = null;
            FileStream _fs = null;

            try
            {
                // A missing or locked file throws here, and that exception is returned to the
                // caller. FileShare.Read lets other readers open the file at the same time.
                _fs = new FileStream(_metaFilePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                if (_fs == null)
                    return new Exception("Failed to open file: [" + _metaFilePath + "]");

                _serializer = new XmlSerializer(typeof(CFSMonitoring_Base_SerealizationContents));
                _meta = (CFSMonitoring_Base_SerealizationContents)_serializer.Deserialize(_fs);
                // The caller's reference is replaced only after deserialization succeeds. A
                // failure before this line leaves it untouched, and a failure after it leaves a
                // partly filled instance.
                _metaInfo = new CFSMonitoring_Base();
                _metaInfo.ConnectionSettings = new FTPConnectionSettings();
                _metaInfo.ConnectionSettings = _meta.ConnectionSettings;
                // This rebuilds the Uri from its saved string. A missing or malformed value throws
                // here and is returned as the error.
                _metaInfo.ConnectionSettings.RootURI = new Uri(_meta.ConnectionSettings_RootURI);
                _metaInfo.RootFolder.URLText = _meta.BaseFolderURL;

                _metaInfo.BaseLine_Created_On = _meta.BaseLine_Created_On;
                _metaInfo.Critical_Files = _meta.Critical_Files;
                _metaInfo.Exclude_Folders = _meta.Exclude_Folders;
                _metaInfo.Exclude_FileTypes = _meta.Exclude_FileTypes;

                // The loaded lists are used as they are, so the exclusion rules are not reapplied
                // to them.
                _metaInfo.RootFolder.Files = _meta.FilesMetaData;
                _metaInfo.RootFolder.SubFolders = _meta.FoldersMetaData;
                return null;

            }
            catch (Exception _e)
            {
                return _e;
            }
            finally
            {
                _serializer = null;
                if (_fs != null)
                    _fs.Close();
                _fs = null;
            }

        }

        /// <summary>
        /// For a removed file only baseFile is set, and for an added file only newFile is set. For
        /// a changed file both are set, and each flag shows which attribute differs.
        /// </summary>
        public class FileMismatch_Details
        {
            public bool FileNotFoundIn_Base = false;
            public bool FileNotFoundIn_NewSnapshot = false;
            public bool FileAttributesMismatch_Size = false;
            public bool FileAttributesMismatch_Date = false;
            public bool FileAttributesMismatch_Permissions = false;

            public FTPFileSystem baseFile = null;
            public FTPFileSystem newFile = null;
        }

        /// <summary>
        /// Compares the basline snapshot to the input (latest) snapshot and stores all the mismataches that
        /// were found in to a dictionary object in a tabular form (key = File URL, Value = mismatch details)
        /// in the _mismatchFiles out parameter.
        /// </summary>
        /// <param name="_newSnapshotToComapreWith">The latest snapshot.</param>
        /// <param name="_mismatchFiles">Receives the mismatches found.</param>
        /// <returns>Null on success, otherwise the error that occurred.</returns>
        public Exception Compare(
                CFSMonitoring_Base _newSnapshotToComapreWith,
                out Dictionary<string, FileMismatch_Details> _mismatchFiles)
        {
            // This is assigned before the try, so the caller always gets a dictionary. If an
            // exception is returned, it holds whatever was found up to that point.
            _mismatchFiles = new Dictionary<string, FileMismatch_Details>();
            bool _foundFile = false;
            FileMismatch_Details _mismatchdetails = null;

            try
            {
                
                // Only Files are compared; SubFolders are saved and loaded but never checked here.
                // Each baseline file is matched against every new file, so the work grows with the
                // product of the two counts.
                foreach (FTPFileSystem _baseFile in this.RootFolder.Files)
                {
                    _foundFile = false;
                    foreach (FTPFileSystem _newFile in _newSnapshotToComapreWith.RootFolder.Files)
                    {
                        // Matching ignores case, so "/A.TXT" and "/a.txt" count as the same file.
                        // The dictionary key keeps the baseline's own spelling and is
                        // case-sensitive.
                        if (_newFile.URLText.ToLowerInvariant() ==
                                _baseFile.URLText.ToLowerInvariant())
                        {
                            _foundFile = true;
                            _mismatchdetails = new FileMismatch_Details();

                            _mismatchdetails.FileAttributesMismatch_Date =
                                _newFile.ModifiedTime != _baseFile.ModifiedTime;

                            _mismatchdetails.FileAttributesMismatch_Size =
                                _newFile.Size != _baseFile.Size;

                            _mismatchdetails.FileAttributesMismatch_Permissions =
                                _newFile.Permissions != _baseFile.Permissions;

                            // A file whose date, size and permissions all agree gets no entry, so
                            // an empty dictionary means the snapshots match.
                            if (_mismatchdetails.FileAttributesMismatch_Date ||
                                _mismatchdetails.FileAttributesMismatch_Size ||
                                _mismatchdetails.FileAttributesMismatch_Permissions)
                            {
                                // If the baseline has the same URL text twice, the first entry is
                                // kept and later ones are dropped.
                                if (!_mismatchFiles.ContainsKey(_baseFile.URLText))
                                {
                                    _mismatchdetails.baseFile = _baseFile;
                                    _mismatchdetails.newFile = _newFile;
                                    _mismatchFiles.Add(_baseFile.URLText, _mismatchdetails);
                                }
                            }
                            // Only the first case-insensitive match is used for each baseline
                            // file.
                            break;
                        }

                    }

                    
                    // The key may already exist from a duplicate URL earlier in the baseline.
                    if ((!_foundFile) && !_mismatchFiles.ContainsKey(_baseFile.URLText))
                    {
                        _mismatchFiles.Add(_baseFile.URLText,
                            new FileMismatch_Details()
                            {
                                FileNotFoundIn_NewSnapshot = true,
                                baseFile = _baseFile
                            });
                    }
                }

                // This second pass only reports files that are new. Files in both snapshots were
                // already handled by the first pass.
                foreach (FTPFileSystem _newFile in _newSnapshotToComapreWith.RootFolder.Files)
                {
                    _foundFile = false;
                    foreach (FTPFileSystem _baseFile in this.RootFolder.Files)
                    {
                        if (_newFile.URLText.ToLowerInvariant() ==
                                _baseFile.URLText.ToLowerInvariant())
                        {
                            _foundFile = true;
                            break;
                        }

                    }

                    // The key may already exist from a duplicate URL earlier in the new snapshot.
                    if ((!_foundFile) && !_mismatchFiles.ContainsKey(_newFile.URLText))
                    {
                        _mismatchFiles.Add(_newFile.URLText,
                            new FileMismatch_Details()
                            {
                                FileNotFoundIn_Base = true,
                                newFile = _newFile
                            });
                    }
                }

                return null;
            }
            catch (Exception _e)
            {
                return _e;
            }
            
        }

    }//End of Class


    /// <summary>
    /// Class Structure to Hold the Snapshot Metadata for Serialization
    /// </summary>
    [Serializable()]
    public class CFSMonitoring_Base_SerealizationContents
    {
        public FTPConnectionSettings ConnectionSettings = new FTPConnectionSettings();
        public string ConnectionSettings_RootURI = String.Empty;
        public string BaseFolderURL { get; set; }
        public DateTime BaseLine_Created_On { get; set; }
        public List<string> Exclude_FileTypes = new List<string>();
        public List<string> Exclude_Folders = new List<string>();
        public List<string> Critical_Files = new List<string>();
        public List<FTPFileSystem> FilesMetaData = new List<FTPFileSystem>();
        public List<FTPFileSystem> FoldersMetaData = new List<FTPFileSystem>();
    }

    public class CDirStructure
    {
        private List<FTPFileSystem> _files = new List<FTPFileSystem>();
        public List<FTPFileSystem> Files 
        {
            get { return this._files; }
            set { this._files = value; }
        }

        private List<FTPFileSystem> _folders = new List<FTPFileSystem>();
        public List<FTPFileSystem> SubFolders
        {
            get { return this._folders; }
            set { this._folders = value; }
        }

        private string _URLText = String.Empty;
        public string URLText
        {
            get { return this._URLText; }
            set { this._URLText = value; }
        }
    }

}//End of NameSpace
