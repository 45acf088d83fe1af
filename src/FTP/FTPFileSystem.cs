using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml.Serialization;

namespace PrilaTix.FTP
{
    /// <summary>
    /// One entry of an FTP directory listing (a file, folder or link), parsed from a UNIX or IIS
    /// style LIST line. It is written into meta files, so it keeps a public parameterless
    /// constructor and stores its address as URLText.
    /// </summary>
    public class FTPFileSystem : IFTPFileSystem
    {
        /// <summary>
        /// Mode characters in the order of FTPContentType: 'd' is directory, '-' file, 'l' link,
        /// and so on; any other character is undefined.
        /// </summary>
        const string ContentTypeCharacters = "d-lbcps";

        // -rw-r--r--   1 owner group   5000 Dec 13 23:04 name   (or "Dec 13  2020" for older entries)
        static readonly Regex UNIXRecord = new Regex(@"^(?<mode>[\-dlbcps][rwxsStT\-]{9})\S*\s+\d+\s+(?<owner>\S+)\s+\S+\s+(?<size>\d+)\s+(?<month>[A-Za-z]{3})\s+(?<day>\d{1,2})\s+(?<timeOrYear>\d{1,2}:\d{2}|\d{4})\s(?<name>.+)$");
        // 12-13-20  11:04PM       <DIR>          name   (or the file size instead of <DIR>)
        static readonly Regex IISRecord = new Regex(@"^(?<date>\d{2}-\d{2}-\d{2,4})\s+(?<time>\d{1,2}:\d{2}[AaPp][Mm])\s+(?<sizeOrDir><DIR>|\d+)\s+(?<name>.+)$");

        private Uri _url;

        public FTPFileSystem() { }

        #region IFTPFileSystem
        public string OriginalRecordString { get; set; }
        public FTPDirectoryListingStyle DirectoryListingStyle { get; set; }

        /// <summary>
        /// Kept out of the XML (XmlSerializer on Mono cannot reflect a Uri); URLText carries it.
        /// </summary>
        [XmlIgnore]
        public Uri Url
        {
            get { return this._url; }
            set { this._url = value; }
        }
        public string Name { get; set; }
        public Boolean IsDirectory { get; set; }
        public DateTime ModifiedTime { get; set; }
        public Int32 Size { get; set; }
        public String Owner { get; set; }
        public String Permissions { get; set; }
        public FTPContentType ContentType { get; set; }
        #endregion

        /// <summary>
        /// The absolute, escaped address of the entry ("" when it has none); snapshots are matched
        /// on it.
        /// </summary>
        public string URLText
        {
            get { return this._url == null ? "" : this._url.AbsoluteUri; }
            set { this._url = string.IsNullOrEmpty(value) ? null : new Uri(value); }
        }

        /// <summary>
        /// Parses one line of a LIST answer for the folder at _parentUri.
        /// </summary>
        /// <returns>The entry, or null for a line in neither style (such as "total 12") and for
        /// the "." and ".." entries.</returns>
        public static FTPFileSystem Parse(string _recordString, Uri _parentUri)
        {
            FTPFileSystem _entry = new FTPFileSystem();
            _entry.OriginalRecordString = _recordString;

            Match _match = UNIXRecord.Match(_recordString);
            if (_match.Success)
            {
                _entry.DirectoryListingStyle = FTPDirectoryListingStyle.UNIX;
                _entry.Permissions = _match.Groups["mode"].Value;
                _entry.ContentType = (FTPContentType)ContentTypeCharacters.IndexOf(_entry.Permissions[0]);
                _entry.Owner = _match.Groups["owner"].Value;
                _entry.Size = (Int32)Math.Min(Int64.Parse(_match.Groups["size"].Value), Int32.MaxValue);
                _entry.Name = _match.Groups["name"].Value;
                // A link is listed as "name -> target"; only the name is kept.
                if (_entry.ContentType == FTPContentType.link && _entry.Name.Contains(" -> "))
                    _entry.Name = _entry.Name.Substring(0, _entry.Name.IndexOf(" -> "));

                string _date = _match.Groups["month"].Value + " " + _match.Groups["day"].Value + " ";
                if (_match.Groups["timeOrYear"].Value.Contains(":"))
                {
                    // Recent entries show a time instead of the year: the year is the current one,
                    // or the one before when that date would lie in the future.
                    _entry.ModifiedTime = DateTime.ParseExact(_date + DateTime.Now.Year + " " + _match.Groups["timeOrYear"].Value, "MMM d yyyy H:mm", CultureInfo.InvariantCulture);
                    if (_entry.ModifiedTime > DateTime.Now.AddDays(1))
                        _entry.ModifiedTime = _entry.ModifiedTime.AddYears(-1);
                }
                else
                {
                    _entry.ModifiedTime = DateTime.ParseExact(_date + _match.Groups["timeOrYear"].Value, "MMM d yyyy", CultureInfo.InvariantCulture);
                }
            }
            else
            {
                _match = IISRecord.Match(_recordString);
                if (!_match.Success)
                    return null;

                _entry.DirectoryListingStyle = FTPDirectoryListingStyle.IIS;
                _entry.Permissions = "";
                _entry.Owner = "";
                _entry.ContentType = _match.Groups["sizeOrDir"].Value == "<DIR>" ? FTPContentType.directory : FTPContentType.file;
                _entry.Size = _entry.ContentType == FTPContentType.directory ? 0 : (Int32)Math.Min(Int64.Parse(_match.Groups["sizeOrDir"].Value), Int32.MaxValue);
                _entry.Name = _match.Groups["name"].Value;
                _entry.ModifiedTime = DateTime.ParseExact(_match.Groups["date"].Value + " " + _match.Groups["time"].Value.ToUpperInvariant(),
                    new string[] { "MM-dd-yy h:mmtt", "MM-dd-yyyy h:mmtt" }, CultureInfo.InvariantCulture, DateTimeStyles.None);
            }

            if (_entry.Name == "." || _entry.Name == "..")
                return null;

            _entry.IsDirectory = _entry.ContentType == FTPContentType.directory;
            // The name is escaped (a space becomes %20) and a folder gets a trailing slash, so
            // its own listing can be built on it.
            _entry.Url = new Uri(_parentUri.AbsoluteUri.TrimEnd('/') + "/" + Uri.EscapeDataString(_entry.Name) + (_entry.IsDirectory ? "/" : ""));
            return _entry;
        }
    }
}
