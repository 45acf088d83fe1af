using System;
using System.Net;
using System.Xml.Serialization;

namespace PrilaTix.FTP
{
    public class FTPConnectionSettings
    {
        /// <summary>
        /// Initializes an instance of FTPConnectionSettings.
        /// </summary>
        public FTPConnectionSettings() { }
        #region Public member functions
        /// <summary>
        /// Gets a copy of the current Connection settings
        /// </summary>
        /// <returns></returns>
        public FTPConnectionSettings GetCopy()
        {
            // Credential is rebuilt from UserName, Password and Domain by its getter, so the
            // copy's credential follows those fields rather than sharing this instance's object.
            return new FTPConnectionSettings
            {

                AnnonymousLogin = this.AnnonymousLogin,
                FTPServerPath = this.FTPServerPath,
                KeepAlive = this.KeepAlive,
                KeepAliveIOOperations = this.KeepAliveIOOperations,
                UseBinary = this.UseBinary,
                PassiveMode = this.PassiveMode,
                Password = this.Password,
                UserName = this.UserName,
                Domain = this.Domain,
                Protocol = this.Protocol,
                RequestTimeout = this.RequestTimeout,
                RequestTimeout_ReadWrite = this.RequestTimeout_ReadWrite,
                Credential = this.Credential,
                EnableSSL = this.EnableSSL,
                RootURI = this.RootURI
            };
        }
        #endregion
        #region properties
        /// <summary>
        /// Indicates whether the the setting data is valid.
        /// If annonymousLogin property is false , then it ensures that Username and Password are not empty.
        /// If FTPServerPath is Null it returns false
        /// </summary>
        public bool SettingsAreValid
        {
            get
            {
                // An empty server path fails first, so anonymous login alone never makes settings
                // valid.
                if (string.IsNullOrEmpty(this.FTPServerPath)) { return false; }

                else if (this.AnnonymousLogin) { return true; }

                else if (!(string.IsNullOrEmpty(this.UserName)) && !(string.IsNullOrEmpty(this.Password))) { return true; }
                return false;
            }
        }
        /// <summary>
        /// Gets Credential for logging on FTP Server
        /// </summary>
        [XmlIgnore]
        public System.Net.ICredentials Credential
        {
            get
            {
                // Anonymous login, or no user name, yields an empty credential even if a password
                // is set.
                if (AnnonymousLogin || string.IsNullOrEmpty(this.UserName))
                {
                    _credential = new NetworkCredential();
                }
                else if (string.IsNullOrEmpty(this.Domain))
                {
                    _credential = new NetworkCredential(this.UserName, this.Password);
                }
                else
                {
                    _credential = new NetworkCredential(this.UserName, this.Password, this.Domain);
                }
                // A new credential is built on every read, so a value assigned through the setter
                // is replaced on the next get.
                return _credential;
            }
            set { _credential = (NetworkCredential)value; }
        }

        /// <summary>
        /// Gets URI 
        /// </summary>
        [XmlIgnore]
        public System.Uri URI
        {
            get
            {
                try
                {
                    Uri uri = new Uri(this.FTPServerPath);
                    return uri.IsFile ? new Uri(uri, "..") : uri;
                }
                catch (Exception LocalURIEx)
                {
                    // A malformed or empty path returns null after the assert, so callers must
                    // check for null.
                    Util.Assert(LocalURIEx);
                    return null;
                }
            }
        }


        /// <summary>
        /// Gets or Sets URI root, this can be a sub directory in FTP root.
        /// </summary>
        [XmlIgnore]
        public Uri RootURI
        {
            get
            {
                return _rootURI;
            }
            set { _rootURI = value; }
        }
        #endregion
        #region private data
        /// <summary>
        /// NonSerialized only affects binary serialization; XmlSerializer still writes this public
        /// field.
        /// </summary>
        [NonSerialized]
        public FTPProtocol Protocol;

        public string FTPServerPath = "";
        public string UserName = "";
        public string Password = "";
        public string Domain = "";

        private NetworkCredential _credential;

        public bool PassiveMode = false;
        public bool KeepAlive = false;
        public bool KeepAliveIOOperations = false;
        public bool UseBinary = true;
        public bool AnnonymousLogin = false;
        /// <summary>
        /// Times are in milliseconds: 30000 is 30 seconds per request, 1200000 is 20 minutes for
        /// reads and writes.
        /// </summary>
        public int RequestTimeout = Util.WebRequest_OptimalTimeout;
        public int RequestTimeout_ReadWrite = Util.WebRequest_MaxTimeout;
        public bool EnableSSL = false;//Default to false for Backward Compatibility.
        private Uri _rootURI;

        #endregion
    }
}
