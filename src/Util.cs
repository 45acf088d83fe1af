/*
 * Bundles static helpers for a desktop tool that fetches web pages, probes links and talks to FTP
 * servers, wrapping HttpWebRequest for GET, HEAD and OPTIONS calls, FtpWebRequest for upload,
 * delete and rename, and WinForms dialogs and message boxes. Response headers move between methods
 * as one flat string of 'key|value' pairs joined by '||'. NameValueCollectionToString builds that
 * string, and StringToNameValueCollection, GetValueFromStringFormatofNameValueCollection, the
 * cookie parser and the Last-Modified formatter read it back. URL helpers normalise, resolve and
 * filter addresses, several of them against lists read from DS. Most methods catch their own
 * exceptions and report failure through return values, out parameters or debugger-only message
 * boxes. The class keeps no state beyond its two timeout constants.
 */
#region Using Directives
using System;
using System.Data;
using System.Configuration;
using System.Diagnostics;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;
using System.Text;
using System.Collections;
using System.Xml.Serialization;
using System.Collections.Specialized;
using System.Collections.Generic;
#endregion

namespace PrilaTix
{
    #region USAGE INFORMATION
    // (1) All variables and methods defined in this class are global.
    //     Use Util.var_or_method in your program.
    #endregion

    static class Util
    {
        #region CONSTANTS
        //
        // MAXIMUM TIMEOUT FOR ANY WEB REQUESTS, USER CAN MODIFY HIS TIMEOUT SETTING UP TO, BUT NOT OVER THE FOLLOWING CONSTANTS.
        //
        /// <summary>
        /// DEFAULT RECOMMENDED TIMEOUT
        /// </summary>
        public const int WebRequest_OptimalTimeout = 30000;
        /// <summary>
        /// TIMEOUT CAN BE SET UP TO 20 MINUTES
        /// </summary>
        public const int WebRequest_MaxTimeout = 1200000;

        #endregion

        /// <summary>
        /// Check whether debugger is attched or not, so it can be used at startup to check if tool release mode is on or not.
        /// </summary>
        public static bool DebuggerAttached()
        {
            // Reads the attach state on every call, so a debugger attached after startup is also
            // seen.
            return Debugger.IsAttached;
        }

        /// <summary>
        /// Test file extension exclusion list
        /// </summary>
        /// <param name="_fileName">File name or URL to check</param>
        /// <param name="_list_FileExt_ToExclude">List of extensions to pass the URL test, use * upfront and trailing for any position match, other rule for exactly at end  exclusion expression</param>
        /// <returns>True, if URL is marked for exclusion</returns>
        public static bool IsFileTypeMarkedForExclusion(string _fileName, List<string> _list_FileExt_ToExclude)
        {
            // A null list means nothing is excluded. A null _fileName is not guarded and throws at
            // the lowering below.
            if (_list_FileExt_ToExclude == null) return false;

            // Both the name and each entry are lowered, so matching ignores case: 'PAGE.PDF'
            // matches the entry '.pdf'.
            _fileName = _fileName.ToLowerInvariant();

            foreach (string _ext in _list_FileExt_ToExclude)
            {
                StringBuilder _trimedExt = new StringBuilder(_ext.ToLowerInvariant());

                // Stars are tested on the raw entry. An entry with stars at both ends becomes a
                // substring test with every star removed, so '*login*' excludes
                // 'site.com/login.aspx'. A lone '*' reduces to an empty string, which every name
                // contains, so it excludes everything.
                if (_ext.StartsWith("*") && _ext.EndsWith("*"))
                {
                    if (_fileName.Contains(_trimedExt.Replace("*", "").ToString()))
                    {
                        return true;
                    }
                }
                else
                {
                    // Any other entry, including one with a star at only one end, is compared
                    // literally against the end of the name: '.pdf' excludes 'a/b.pdf' but not
                    // 'a/b.pdf?x=1'.
                    if (_fileName.EndsWith(_trimedExt.ToString()))
                    {
                        return true;
                    }
                }
            }
            // Reached when no entry matched, which includes an empty list.
            return false;
        }

        /// <summary>
        /// Test if folder is exluded for testing
        /// </summary>
        /// <param name="_folderName">Folder Name</param>
        /// <param name="_folderList_ToExclude">Check if folder is excluded</param>
        /// <returns>True, if folder is marked for exclusion</returns>
        public static bool IsFolderMarkedForExclusion(string _folderName, List<string> _folderList_ToExclude)
        {
            // Mirrors IsFileTypeMarkedForExclusion, except that an entry without stars at both
            // ends must equal the whole lowered folder name rather than its end.
            if (_folderList_ToExclude == null) return false;

            _folderName = _folderName.ToLowerInvariant();

            foreach (string _folder in _folderList_ToExclude)
            {
                StringBuilder _trimedFolder = new StringBuilder(_folder.ToLowerInvariant());

                if (_folder.StartsWith("*") && _folder.EndsWith("*"))
                {
                    // Substring matching ignores path separators, so '*temp*' excludes
                    // 'c:\build\temp\x' and also 'attempt'.
                    if (_folderName.Contains(_trimedFolder.Replace("*", "").ToString()))
                    {
                        return true;
                    }
                }
                else
                {
                    // Exact equality after lowering: the entry 'Bin' matches the folder 'bin' but
                    // not 'obj\bin'.
                    if (_folderName == _trimedFolder.ToString())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shows Form_InputDialog modally and returns true only when the user confirms with OK and
        /// the processed text is non-empty. Any exception, including one from building the form,
        /// returns false.
        /// </summary>
        public static bool ShowInputDialog(string _messageToDisplay, string _defaultTextInput, out string _userInput, bool _trimUserInput = false, bool _convertToLCase = false, bool _convertToUCase = false)
        {
            _userInput = "";
            try
            {
                Form_InputDialog _form = new Form_InputDialog(_messageToDisplay, _defaultTextInput);
                if (_form.ShowDialog() == DialogResult.OK)
                {
                    _userInput = _form.txtInput.Text;
                    // The options apply in this order: trim, lower, upper. With both case flags
                    // set, the upper-case conversion runs last and wins. Without trimming, input
                    // made only of spaces counts as non-empty and returns true.
                    if (_trimUserInput) _userInput = _userInput.Trim();
                    if (_convertToLCase) _userInput = _userInput.ToLowerInvariant();
                    if (_convertToUCase) _userInput = _userInput.ToUpperInvariant();
                    if (_userInput.Length > 0) return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Maps four Issue_MasterCategory values to display labels. Any other value falls back to
        /// the enum member name from ToString, so an unmapped member shows its raw name.
        /// </summary>
        public static string Issue_MasterCategory_UserFriendlyText(PrilaTix.Issue_MasterCategory _issue_MasterCategory)
        {
            if (_issue_MasterCategory == Issue_MasterCategory.DHTML_Security)
            {
                return "Security Issues";
            }
            else if (_issue_MasterCategory == Issue_MasterCategory.Generic_Issues)
            {
                return "Other Issues";
            }
            else if (_issue_MasterCategory == Issue_MasterCategory.Performance)
            {
                return "Performance & SEO";
            }
            else if (_issue_MasterCategory == Issue_MasterCategory.Server_Security)
            {
                return "Server Issues";
            }
            return _issue_MasterCategory.ToString();
        }

        /// <summary>
        /// Opens _url in a CPowerBrowser window shown modally and kept off the taskbar; the call
        /// blocks until that window closes. A null or empty URL does nothing.
        /// </summary>
        public static void LaunchURLInAppBrowser(string _url)
        {
            try
            {
                if (String.IsNullOrEmpty(_url)) return;
                CPowerBrowser _form = new CPowerBrowser(_url);
                _form.ShowInTaskbar = false;
                _form.ShowDialog();
            }
            catch (Exception ex)
            {
                // The message includes the URL and the exception text, so the user still sees the
                // address when the window cannot open.
                MessageBox.Show("Failed to launch default browser. Please check that your system default browser is set correctly." + Environment.NewLine + "You may open following URL in browser: " + _url + Environment.NewLine + Environment.NewLine + "Error Details: " + ex.Message);
            }
        }

        /// <summary>
        /// Hands the URL to Process.Start. When that fails with 'access is denied', it falls back
        /// to LaunchURLInAppBrowser; any other failure is shown in a message box. A null or empty
        /// URL does nothing.
        /// </summary>
        public static void LaunchURLInBrowser(string _url)
        {
            try
            {
                if (String.IsNullOrEmpty(_url)) return;

                ProcessStartInfo sInfo = new ProcessStartInfo(_url);
                Process.Start(sInfo);
            }
            catch (Exception ex)
            {
                // The fallback is chosen by text in the exception message, not by an error code.
                if (ex.Message.ToLowerInvariant().Contains("access is denied"))
                {
                    LaunchURLInAppBrowser(_url);
                }
                else
                {
                    MessageBox.Show("Failed to launch default browser. Please check that your system default browser is set correctly." + Environment.NewLine + "You may open following URL in browser: " + _url + Environment.NewLine + Environment.NewLine + "Error Details: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Assert if debugger is attached
        /// </summary>
        /// <param name="_expressionResults">Expression against which to Assert</param>
        /// <param name="_message">Message on Mesage pop up</param>
        public static void Assert(bool _expressionResults, string _message)
        {
            // The message is shown when _expressionResults is true, not when it is false, and only
            // while a debugger is attached. Without a debugger nothing happens.
            if (Debugger.IsAttached)
            {
                if (_expressionResults)
                {
                    MessageBox.Show(_message, "Assert");
                }
            }
        }

        /// <summary>
        /// Assert totally unexpected exceptions while tracing logic in debug mode
        /// </summary>
        /// <param name="_exception">Exception</param>
        public static void Assert(Exception _exception)
        {
            // Without a debugger the method returns at once, and a null exception is ignored as
            // well.
            if (!Debugger.IsAttached) return;

            if (_exception == null)
            {
                return;
            }

            // N2S turns a null StackTrace, as on an exception that was created but never thrown,
            // into an empty string.
            string _messageToDisplay = _exception.Message + Environment.NewLine + "Stack Trace: " + N2S(_exception.StackTrace);
            // Only one level of InnerException is added. Deeper nested exceptions are not shown.
            if (_exception.InnerException != null) { _messageToDisplay += Environment.NewLine + _exception.InnerException.Message + Environment.NewLine + "Inner Exception stack trace: " + N2S(_exception.InnerException.StackTrace); }

            // Show Error Message
            System.Windows.Forms.MessageBox.Show(_messageToDisplay, "Assert...");

            // Stop Program
            System.Diagnostics.Debugger.Break();
        }

        /// <summary>
        /// Show Exception only if debuggger attached
        /// </summary>
        /// <param name="_source">Method Name in which its called</param>
        /// <param name="ex">The Exception itself</param>
        public static void LogError(string _source, Exception ex)
        {
            // Shows only the message, not the stack, with _source as the title. The empty catch
            // keeps logging from throwing into the caller.
            try
            {
                if (Debugger.IsAttached)
                {
                    MessageBox.Show(ex.Message, _source);
                }
            }
            catch { }
        }

        /// <summary>
        /// Converts null object to empty string
        /// </summary>
        /// <param name="_anyObject">Any object</param>
        public static string N2S(this object _anyObject)
        {
            // Being an extension on object, it can be called as x.N2S() even when x is null,
            // because extension calls compile to static calls and do not dereference the receiver.
            return _anyObject == null ? "" : _anyObject.ToString();
        }

        /// <summary>
        /// Parse Cookies from the Response Header String
        /// </summary>
        /// <param name="_pageHeaderData">The Page Header</param>
        /// <param name="_invalidCookieHeaders">Cookie headers that could not be parsed</param>
        /// <returns>Cookies keyed by cookie name</returns>
        public static Dictionary<string, Cookie> GetCookies_From_ResponseHeader(string _pageHeaderData, out List<string> _invalidCookieHeaders)
        {
            // Keys are cookie names as sent. The first cookie seen for a name wins.
            Dictionary<string, Cookie> _outCookieCol = new Dictionary<string, Cookie>();
            _invalidCookieHeaders = new List<string>();

            string _cookieName = String.Empty;
            string _cookieValue = String.Empty;
            string _setCookieValue = String.Empty;
            string _cookieDomain = String.Empty;
            string _cookiePath = String.Empty;
            bool _httpOnly = false, _secure = false;

            try
            {
                // The header text is in the flat 'Name|value||Name|value' form.
                // NameValueCollection keys compare case-insensitively, so 'Set-Cookie' and
                // 'set-cookie' end up under one key.
                NameValueCollection _nameValCol = StringToNameValueCollection(_pageHeaderData, "||", "|");
                // Empty or unparsable header text returns an empty dictionary, never null.
                if (_nameValCol == null || _nameValCol.Count == 0) return _outCookieCol;

                foreach (string key in _nameValCol.Keys)
                {
                    // Only Set-Cookie entries that have a value are parsed; every other header is
                    // ignored.
                    if (key.ToLowerInvariant() == "set-cookie" && !String.IsNullOrEmpty(_nameValCol[key]))
                    {
                        _setCookieValue = _nameValCol[key];

                        // A value containing a comma is skipped whole, and so is a value without
                        // '='. NameValueCollection's indexer joins repeated values for one key
                        // with commas, so when several Set-Cookie headers were stored, their
                        // joined value does not pass this test.
                        if (!_setCookieValue.Contains(",") && _setCookieValue.Contains("="))
                        {
                            // The name is everything before the first '='. The value runs from
                            // just after it to the first ';'. Example: 'sid=ab12; Path=/;
                            // HttpOnly' gives the name 'sid' and the value 'ab12'.
                            _cookieName = _setCookieValue.Substring(0, _setCookieValue.IndexOf('='));
                            _cookieValue = _setCookieValue.Substring(_cookieName.Length + 1);
                            if (_cookieValue.Contains(";"))
                            {
                                _cookieValue = _cookieValue.Substring(0, _cookieValue.IndexOf(';')).Replace(";", "");
                            }
                            // The flags are found in a lowered copy with all spaces removed, so ';
                            // HttpOnly' and ';httponly' both set _httpOnly, and '; Secure' sets
                            // _secure.
                            _httpOnly = (_setCookieValue.ToLowerInvariant().Replace(" ", "").Contains(";httponly"));
                            _secure = (_setCookieValue.ToLowerInvariant().Replace(" ", "").Contains(";secure"));

                            // These locals live outside the loop, so they are reset for each
                            // header. Without the reset, one cookie's domain would carry over to
                            // the next.
                            _cookieDomain = String.Empty;
                            if (_setCookieValue.ToLowerInvariant().Replace(" ", "").Contains(";domain="))
                            {
                                // Domain and path are cut from the lowered, space-free copy, so
                                // they come out in lower case: '; Domain=.Site.com; Path=/' yields
                                // the domain '.site.com'. Text up to the next ';', or to the end,
                                // is kept.
                                _cookieDomain = _setCookieValue.ToLowerInvariant().Replace(" ", "");
                                _cookieDomain = _cookieDomain.Substring(_cookieDomain.IndexOf(";domain=")).Replace(";domain=", "");

                                if (_cookieDomain.Contains(";"))
                                {
                                    _cookieDomain = _cookieDomain.Substring(0, _cookieDomain.IndexOf(';')).Replace(";", "");
                                }
                            }

                            // Reset in the same way as the domain. A missing Path attribute leaves
                            // an empty path.
                            _cookiePath = String.Empty;
                            if (_setCookieValue.ToLowerInvariant().Replace(" ", "").Contains(";path="))
                            {
                                _cookiePath = _setCookieValue.ToLowerInvariant().Replace(" ", "");
                                _cookiePath = _cookiePath.Substring(_cookiePath.IndexOf(";path=")).Replace(";path=", "");
                                if (_cookiePath.Contains(";"))
                                {
                                    _cookiePath = _cookiePath.Substring(0, _cookiePath.IndexOf(';')).Replace(";", "");
                                }
                            }

                            // Cookie validates its name and value. A rejected cookie throws into
                            // the outer catch, which ends the loop and keeps only the cookies
                            // collected so far.
                            Cookie _cookie = new Cookie(_cookieName, _cookieValue, _cookiePath, _cookieDomain);
                            _cookie.Secure = _secure;
                            _cookie.HttpOnly = _httpOnly;

                            // Both the lowered and the original name are checked, but the entry is
                            // stored under the original name.
                            if (!_outCookieCol.ContainsKey(_cookieName.ToLowerInvariant()) && !_outCookieCol.ContainsKey(_cookieName))
                            {
                                _outCookieCol.Add(_cookieName, _cookie);
                            }
                        }
                    }
                }
            }
            catch { }

            // Also returned after any exception, holding what was parsed up to that point.
            return _outCookieCol;
        }

        /// <summary>
        /// Writes the collection as 'key|value||key|value', the inverse of
        /// StringToNameValueCollection with the same delimiters. A key with several values is
        /// written with the collection's comma-joined value. The round trip holds only when no key
        /// or value is empty or contains a delimiter.
        /// </summary>
        public static string NameValueCollectionToString(NameValueCollection _nameValCol, string _pairDelimeter = "||", string _keyValueDelimeter = "|")
        {
            string _outStr = "";

            // Null or empty input gives an empty string.
            if (_nameValCol == null || _nameValCol.Count == 0) return "";

            foreach (string key in _nameValCol.Keys)
            {
                // The pair delimiter goes only between pairs, never at the start or the end: {A:1,
                // B:2} becomes 'A|1||B|2'.
                _outStr += (_outStr.Length > 0 ? _pairDelimeter : "") + key + _keyValueDelimeter + _nameValCol[key];
            }

            return _outStr;
        }

        /// <summary>
        /// Parses 'key|value||key|value' back into a collection. Malformed pairs are dropped
        /// silently. Any exception, including one from a null _data, returns the pairs gathered so
        /// far, which is an empty collection for null.
        /// </summary>
        public static NameValueCollection StringToNameValueCollection(string _data, string _pairDelimeter = "||", string _keyValueDelimeter = "|")
        {
            NameValueCollection _nameValCol = new NameValueCollection();

            try
            {
                // RemoveEmptyEntries drops empty pairs, so a leading, trailing or doubled '||'
                // does no harm.
                string[] _arrpairs = _data.Split(new string[] { _pairDelimeter }, StringSplitOptions.RemoveEmptyEntries);
                string[] _arrkeyval;

                foreach (string _pair in _arrpairs)
                {
                    // Only a pair that splits into exactly two non-empty parts is kept: 'X-Empty|'
                    // gives one part and 'Link|a|b' gives three, so both are discarded.
                    _arrkeyval = _pair.Split(new string[] { _keyValueDelimeter }, StringSplitOptions.RemoveEmptyEntries);
                    if (_arrkeyval.Length == 2)
                    {
                        // Add keeps a repeated key as extra values of one entry instead of
                        // overwriting it.
                        _nameValCol.Add(_arrkeyval[0], _arrkeyval[1]);
                    }
                }
            }
            catch { }

            return _nameValCol;
        }

        /// <summary>
        /// Looks up one key directly in the flat 'key|value||key|value' string without building a
        /// collection. The key match ignores case. An empty result means the key was not found or
        /// could not be parsed.
        /// </summary>
        public static string GetValueFromStringFormatofNameValueCollection(string _colDataInStringFormat, string _keyToLookup, string _pairDelimeter = "||", string _keyValueDelimeter = "|")
        {
            string _value = "";

            // Quick reject: the key must appear somewhere in the text, in any position, before the
            // positional lookup below is tried.
            if (!_colDataInStringFormat.ToLower(System.Globalization.CultureInfo.InvariantCulture).Contains(_keyToLookup.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
            {
                return ""; // Key not found...
            }

            try
            {
                // When the key starts the text, the rest after the key is kept; for the key
                // 'content-type' that is, for example, '|text/html||Server|X'.
                if (_colDataInStringFormat.ToLower(System.Globalization.CultureInfo.InvariantCulture).StartsWith(_keyToLookup.ToLower(System.Globalization.CultureInfo.InvariantCulture)))
                {
                    _value = _colDataInStringFormat.Substring(_keyToLookup.Length);
                }
                else
                {
                    // Otherwise the first '||key' is located in a lowered copy, and the same index
                    // is used on the original text; .NET lowering maps char to char, so the
                    // indexes line up. If '||key' is absent because the key only occurred inside a
                    // value, IndexOf gives -1, Substring throws, and the catch returns an empty
                    // string.
                    _value = _colDataInStringFormat.Substring(_colDataInStringFormat.ToLower(System.Globalization.CultureInfo.InvariantCulture).IndexOf(_pairDelimeter + _keyToLookup.ToLower(System.Globalization.CultureInfo.InvariantCulture)));
                    // Skips the pair delimiter and the key, leaving '|value' plus any pairs that
                    // follow.
                    _value = _value.Substring(_pairDelimeter.Length + _keyToLookup.Length);
                }

                // When more pairs follow, the value is cut before the next '||'. For '|X||Y|Z' the
                // start is 1 and the length is IndexOf('||') - 1 = 1, which gives 'X'. That length
                // formula fits a one-character key/value delimiter.
                if (_value.Contains(_pairDelimeter))
                {
                    _value = _value.Substring(_keyValueDelimeter.Length, _value.IndexOf(_pairDelimeter) - 1);
                }
                else
                {
                    // Last pair: everything after the key/value delimiter is the value.
                    _value = _value.Substring(_keyValueDelimeter.Length);
                }
            }
            catch { return ""; }

            return _value;
        }

        /// <summary>
        /// Wraps the lookup above with the default delimiters and reports success as a bool. An
        /// empty value counts as absent and returns false.
        /// </summary>
        public static bool GetHeaderValueFromHeaderTextCollection(string _headerDataInStringFormat, string _headerName, out string _headerValue)
        {
            _headerValue = "";

            try
            {
                string _val = GetValueFromStringFormatofNameValueCollection(_headerDataInStringFormat, _headerName, "||", "|");
                if (_val.Length == 0)
                {
                    return false;
                }
                else
                {
                    _headerValue = _val;
                }
            }
            catch
            {
                _headerValue = "";
                return false;
            }

            return true;
        }

        /// <summary>
        /// Finds the 'last-modified' entry in the flat header string and writes it out in the
        /// format described below. A missing or unparsable date gives an empty string.
        /// </summary>
        public static string GetLastModifiedHeaderInW3CFormat(string _headerDataInStringFormat)
        {
            // Date/times are expressed as ISO dates in the format:  yyyy-MM-ddTHH:mm:sszzz
            // Where 
            //    yyyy = year, 
            //    MM = month, 
            //    dd = day, 
            //    T = a time delimiter, 
            //    HH = hour, 
            //    mm = minutes, 
            //    ss = seconds, 
            //    and zzz gives the hour and minutes of timezone offset from UTC.

            string _date = GetValueFromStringFormatofNameValueCollection(_headerDataInStringFormat, "last-modified", "||", "|");
            if (_date.Length == 0) return "";

            try
            {
                string _format = "yyyy-MM-ddTHH:mm:sszzz";
                // Convert.ToDateTime parses with the current culture. An HTTP date ending in GMT
                // is read as UTC and converted to local time, so zzz then prints the local offset.
                DateTime _dt = Convert.ToDateTime(_date);
                return _dt.ToString(_format);
            }
            catch { return ""; }
        }

        public static string TrimURLForDuplicationCheck(string _url)
        {
            // Lowering and trimming run before the try, so a null _url throws to the caller rather
            // than being returned.
            string _internalUrl = _url.ToLower().Trim();

            try
            {
                _internalUrl = _internalUrl.Replace("http://", "").Replace("https://", "").Replace("www.", "");

                // www.web.com/ matches with web.com/
                if (_internalUrl.EndsWith("/"))
                    _internalUrl = _internalUrl.Substring(0, _internalUrl.Length - 1);

                // A '#!' anywhere keeps the whole fragment, so 'site.com/#!/page1' and
                // 'site.com/#!/page2' stay distinct keys. Otherwise everything from the last '#'
                // is cut.
                if (_internalUrl.Contains("#") && !_internalUrl.Contains("#!"))
                    _internalUrl = _internalUrl.Substring(0, _internalUrl.LastIndexOf('#'));
            }
            catch
            {
                return _url;
            }

            return _internalUrl;
        }

        public static string TrimURLForInstanceLimitCheck(string _url)
        {
            // As in TrimURLForDuplicationCheck, a null _url throws here, before the try.
            string _internalUrl = _url.ToLower().Trim();

            try
            {
                // LastIndexOf in the steps below cuts at the last '?' or '#', so with two '?'
                // characters the text between them stays.
                _internalUrl = _internalUrl.Replace("http://", "").Replace("https://", "").Replace("www.", "");

                // remove trailing /
                if (_internalUrl.EndsWith("/"))
                    _internalUrl = _internalUrl.Substring(0, _internalUrl.Length - 1);

                // remove query strings
                if (_internalUrl.Contains("?"))
                    _internalUrl = _internalUrl.Substring(0, _internalUrl.LastIndexOf('?'));

                // remove page anchors
                if (_internalUrl.Contains("#"))
                    _internalUrl = _internalUrl.Substring(0, _internalUrl.LastIndexOf('#'));

                // remove trailing / left after query strings or anchors
                if (_internalUrl.EndsWith("/"))
                    _internalUrl = _internalUrl.Substring(0, _internalUrl.LastIndexOf('/'));
            }
            catch
            {
                return _url;
            }

            return _internalUrl;
        }

        public static bool IsRelativeURL(string _URL)
        {
            _URL = _URL.Trim().ToLowerInvariant();

            if (_URL.StartsWith("about:"))
            {
                // 6 is the length of 'about:'.
                _URL = _URL.Substring(6);

                return (!(_URL.StartsWith("http:") || _URL.StartsWith("https:") || _URL.StartsWith("www.") || _URL.StartsWith("mailto:") || _URL.StartsWith("ftp:") || _URL.StartsWith("nntp:") || _URL.StartsWith("file:")));
            }

            return false;
        }

        public static string ResolveRelativeURL(string _childURL, string _parentURL)
        {
            try
            {
                string _child = _childURL.ToLower().Trim().StartsWith("about:") ? _childURL.Substring(6) : _childURL;
                Uri _parentUri = new Uri(_parentURL);
                Uri _resolvedUri = new Uri(_parentUri, _child);
                return _resolvedUri.AbsoluteUri;

            }
            catch
            {
                return _childURL;
            }
        }

        /// <summary>
        /// Resolve a relative child URL against its parent URL (older implementation)
        /// </summary>
        /// <param name="_childURL">Child URL</param>
        /// <param name="_parentURL">Parent URL</param>
        /// <param name="_domain">If child url is only ./ relative to domain.</param>
        public static string XX_ResolveRelativeURL_Old(string _childURL, string _parentURL, string _domain)
        {
            string _urlToReturn = "";
            string _urlTestPart = "";
            string _protocollPart = "";

            // An empty parent returns the child untouched, 'about:' prefix and all. A parent with
            // no '/' after its scheme makes the folder Substring further down throw, and nothing
            // in this method catches it.
            if (_parentURL.Length == 0) return _childURL;

            // =================================================================================================
            // Handle links prefixed with about:// and about:/
            if (_childURL.ToLower().StartsWith("about://"))
            {
                _urlToReturn = _childURL.Replace("about://", "");
                return _urlToReturn;
            }
            else if (_childURL.ToLower().StartsWith("about:/"))
            {
                _urlToReturn = _childURL.Replace("about:/", "");
                _urlToReturn = _domain + (_domain.Trim().EndsWith("/") ? "" : "/") + _urlToReturn;
                return _urlToReturn;
            }
            // =================================================================================================
            // Remove http / https
            if (_parentURL.ToLower().StartsWith("http://"))
            {
                _protocollPart = "http://";
            }
            else if (_parentURL.ToLower().StartsWith("https://"))
            {
                _protocollPart = "https://";
            }
            else
            {
                _protocollPart = "";
            }
            // The scheme check ignores case, and the scheme found here is put back on every result
            // built from the parent. Any other scheme stays inside _parentURL.
            _parentURL = _parentURL.Substring(_protocollPart.Length);

            // =================================================================================================
            // Remove anything after ?, if any
            if (_parentURL.Contains("?"))
            {
                // The query is dropped before the last path segment is cut, so a '/' inside the
                // query cannot become the cut point.
                _urlTestPart = _parentURL.Substring(0, _parentURL.IndexOf("?"));
            }
            else
            {
                _urlTestPart = _parentURL;
            }

            // Remove characters after / from _parentURL and allow relative path to take over even after appending base url of hosting url having characters after /
            _urlTestPart = _urlTestPart.Substring(0, _urlTestPart.LastIndexOf('/'));

            //
            // SIMPLE RULES - Test URL only has level relative, domain relative rules
            // ===================================================================================================================
            //
            // TEST URL RULES
            // --------------
            if (!_childURL.Contains("./"))
            {
                _urlToReturn = _protocollPart + _urlTestPart + "/" + _childURL.ToLower().Replace("about:", "");
                return _urlToReturn;
            }

            // These are the segments of the parent folder: for 'h.com/a/b' they are 'h.com', 'a'
            // and 'b', with index 0 being the host.
            string[] _arrFolderLevels = _urlTestPart.Split('/');

            //  0 = domain level
            //  1 = 1st folder level
            //  2 = 2nd folder level and so on
            int _currentfolderlevel = _childURL.Substring(0, _childURL.IndexOf('/')).Count(f => f == '.');
            // The level computed above counts every '.' before the child's first '/', the 'about:'
            // text included: 'about:./x.png' gives 1 and 'about:../x.png' gives 2. Zero means the
            // './' sits further in, and the parent folder minus its last segment is returned
            // without any part of the child.
            if (_currentfolderlevel == 0)
            {
                _urlToReturn = _urlTestPart.Substring(0, _urlTestPart.LastIndexOf('/'));
                return _protocollPart + _urlToReturn;
            }
            else if (_currentfolderlevel > 0)
            {
                _urlToReturn = "";
                // Keeps the first (segment count - level) segments. For the parent folder
                // 'h.com/a/b', level 1 keeps 'h.com/a/' and level 2 keeps 'h.com/'. A level at or
                // above the segment count keeps nothing.
                for (int i = 0; i < _arrFolderLevels.GetLength(0) - _currentfolderlevel; i++)
                {
                    _urlToReturn = _urlToReturn + _arrFolderLevels[i] + "/"; // dint use Path.Combine for Web/Internet URLs
                }

                _childURL = _childURL.ToLower().Replace("about:", "");
                // When nothing was kept, _domain is used as the base instead of the parent.
                _urlToReturn = _urlToReturn.Length > 0 ? _protocollPart + _urlToReturn.Trim() : _domain;

                if (_urlToReturn.Trim().EndsWith("/")) _urlToReturn = _urlToReturn.Substring(0, _urlToReturn.Length - 1);
                _urlToReturn += _childURL.Substring(_childURL.LastIndexOf('/'));

                return _urlToReturn;
            }

            return _childURL;
        }

        public static bool IsDomainBlocked(string _url)
        {
            string _internalUrl = string.Empty;

            // The query is cut first, so a parameter that merely mentions a listed entry, such as
            // '?ref=blocked.com', does not count.
            _internalUrl = _url.Contains('?') ? _url.Substring(0, _url.IndexOf('?')) : _url;
            _internalUrl = _internalUrl.ToLower().Trim();

            foreach (string _domain in DS.list_SiteMap_BlockedDomains)
            {
                if (_internalUrl.Contains(_domain.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the lookup words that occur in _mainText, in lookup order, and also joins them
        /// into _csvMatchingInvalidExpression with a trailing delimiter: the words 'eval' and
        /// 'alert', both found, give 'eval;alert;'. Words keep their original spelling in both
        /// outputs, and a word listed twice is reported twice.
        /// </summary>
        public static StringCollection FindMatchingExpressioninText(string _mainText, string[] lookupwords, out string _csvMatchingInvalidExpression, string _invalidExpressionDelimiterForOutputString = ";", bool _caseSensitive = false)
        {
            _csvMatchingInvalidExpression = string.Empty;

            StringCollection _outCol = new StringCollection();
            // The main text is lowered once here, not once per word. Each word is lowered as it is
            // compared.
            string _caseMatchedText = _caseSensitive ? _mainText : _mainText.ToLowerInvariant();

            foreach (string word in lookupwords)
            {
                if (!_caseSensitive)
                {
                    // An empty word is contained in every text, so it is always reported as
                    // matching.
                    if (_caseMatchedText.Contains(word.ToLowerInvariant()))
                    {
                        _outCol.Add(word);
                        _csvMatchingInvalidExpression += word + _invalidExpressionDelimiterForOutputString;
                    }
                }
                else
                {
                    if (_caseMatchedText.Contains(word))
                    {
                        _outCol.Add(word);
                        _csvMatchingInvalidExpression += word + _invalidExpressionDelimiterForOutputString;
                    }
                }
            }

            return _outCol;
        }

        /// <summary>
        /// Same logic as the array overload above, taking a List&lt;string&gt; instead. The two
        /// bodies are identical, so a change to one needs the same change in the other.
        /// </summary>
        public static StringCollection FindMatchingExpressioninText(string _mainText, List<string> lookupwords, out string _csvMatchingInvalidExpression, string _invalidExpressionDelimiterForOutputString = ";", bool _caseSensitive = false)
        {
            _csvMatchingInvalidExpression = string.Empty;

            StringCollection _outCol = new StringCollection();
            string _caseMatchedText = _caseSensitive ? _mainText : _mainText.ToLowerInvariant();

            foreach (string word in lookupwords)
            {
                if (!_caseSensitive)
                {
                    if (_caseMatchedText.Contains(word.ToLowerInvariant()))
                    {
                        _outCol.Add(word);
                        _csvMatchingInvalidExpression += word + _invalidExpressionDelimiterForOutputString;
                    }
                }
                else
                {
                    if (_caseMatchedText.Contains(word))
                    {
                        _outCol.Add(word);
                        _csvMatchingInvalidExpression += word + _invalidExpressionDelimiterForOutputString;
                    }
                }
            }

            return _outCol;
        }

        /// <summary>
        /// Commonly used to detect expressions that should exist in the main text.
        /// </summary>
        public static StringCollection FindMissingExpressioninText(string _mainText, string[] lookupwords, out string _csvMissingExpression, string _missingExpressionDelimiterForOutputString = ";", bool _caseSensitive = false)
        {
            // Works as the inverse of FindMatchingExpressioninText: words that are not found are
            // collected and joined with a trailing delimiter, for example 'charset;viewport;' when
            // neither occurs. An empty word is never reported as missing.
            _csvMissingExpression = string.Empty;

            StringCollection _outCol = new StringCollection();
            string _caseMatchedText = _caseSensitive ? _mainText : _mainText.ToLowerInvariant();

            foreach (string word in lookupwords)
            {
                if (!_caseSensitive)
                {
                    if (!_caseMatchedText.Contains(word.ToLowerInvariant()))
                    {
                        _outCol.Add(word);
                        _csvMissingExpression += word + _missingExpressionDelimiterForOutputString;
                    }
                }
                else
                {
                    if (!_caseMatchedText.Contains(word))
                    {
                        _outCol.Add(word);
                        _csvMissingExpression += word + _missingExpressionDelimiterForOutputString;
                    }
                }
            }

            return _outCol;
        }

        /// <summary>
        /// Returns true when the URL matches any ignore rule from DS. A start list, an end list and
        /// an anywhere list are tested in that order, and the first hit returns.
        /// </summary>
        public static bool CheckURLForInvalidExpresssion(string _url)
        {
            string _internalUrl = _url.Replace("http://", "").Replace("https://", "").ToLower().Trim();

            foreach (string word in DS.list_IgnoreURLExpression_Starting)
            {
                if (_internalUrl.StartsWith(word.ToLower()))
                {
                    return true;
                }
            }

            foreach (string word in DS.list_IgnoreURLExpression_Trailing)
            {
                if (_internalUrl.EndsWith(word.ToLower()))
                {
                    return true;
                }
            }

            foreach (string word in DS.list_IgnoreURLExpression_AnyPostion)
            {
                if (_internalUrl.Contains(word.ToLower()))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Uses the same normalisation as CheckURLForInvalidExpresssion, tested only against the
        /// anywhere list DS.list_IgnoreChild_Expression_AnyPostion.
        /// </summary>
        public static bool CheckURLToIgnoreNestedLinks(string _url)
        {
            string _internalUrl = _url.Replace("http://", "").Replace("https://", "").ToLower().Trim();

            foreach (string word in DS.list_IgnoreChild_Expression_AnyPostion)
            {
                if (_internalUrl.Contains(word.ToLower()))
                {
                    return true;
                }
            }
            return false;
        }

        public static string GetURLDomain(string _url)
        {
            string _domainName = "";
            string _internalUrl = _url;
            string _protocol = "";

            if (_internalUrl.StartsWith("http://"))
            {
                _internalUrl = _internalUrl.Substring(7);
                _protocol = "http://";
            }
            else if (_internalUrl.StartsWith("https://"))
            {
                _internalUrl = _internalUrl.Substring(8);
                _protocol = "https://";
            }

            if (_internalUrl.Contains("/"))
            {
                int _idx = _internalUrl.IndexOf("/");
                _domainName = _protocol + _internalUrl.Substring(0, _idx + 1);
            }
            else
            {
                _domainName = _protocol + _internalUrl + "/";
            }

            return _domainName;
        }

        /// <summary>
        /// Performs a GET with a fixed browser-like header set and returns the HTTP status. On 200,
        /// the body, the response headers and the response cookies are handed back through the out
        /// parameters. Any failure, such as a timeout or a DNS error, returns HttpStatusCode.Unused
        /// with the exception message in _errorDesc.
        /// </summary>
        public static HttpStatusCode GetHtmlContent(string _theURL, out string _htmlText, out NameValueCollection _HTTPHeader, out string _errorDesc, string _referer, ref CookieContainer cookieContainer, out CookieCollection _cookieCol, int _timeout = WebRequest_OptimalTimeout, ICredentials _credentials = null)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader streamreader = null;
            // Unused is what callers get when no usable response arrived. The catch sets the same
            // value.
            HttpStatusCode _retStatusCode = HttpStatusCode.Unused;

            _cookieCol = null;
            _htmlText = "";
            _HTTPHeader = new NameValueCollection();

            try
            {
                if (!_theURL.ToUpper().StartsWith("HTTP://") && !_theURL.ToUpper().StartsWith("HTTPS://"))
                {
                    _theURL = "http://" + _theURL;
                }

                _errorDesc = "";
                webrequest = (HttpWebRequest)WebRequest.Create(_theURL);

                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "text/html,application/xhtml+xml,*/*";
                webrequest.KeepAlive = true;
                // gzip and deflate bodies are decompressed by the framework before the reader sees
                // them.
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                // _referer must not be null. A null makes this line throw, and the catch then
                // reports it as a failed request.
                if (_referer.Length > 0)
                {
                    webrequest.Referer = _referer;
                }
                webrequest.ProtocolVersion = HttpVersion.Version11;
                webrequest.Timeout = _timeout;
                // Without explicit credentials, the credentials of the current Windows security
                // context are offered to servers that ask for integrated authentication.
                if (_credentials == null)
                {
                    webrequest.Credentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    webrequest.Credentials = _credentials;
                }
                // PreAuthenticate sends credentials with later requests to the same URI space
                // after the first successful authentication.
                webrequest.PreAuthenticate = true;
                // When a container is given, the cookies it holds are sent and cookies set by the
                // response are stored into it, so a session can carry across calls. The ref
                // parameter itself is never reassigned here.
                if (cookieContainer != null)
                    webrequest.CookieContainer = cookieContainer;

                // GetResponse throws a WebException for 4xx and 5xx statuses, so those reach the
                // catch and are reported as Unused, not as their real code. The else branch below
                // only sees codes that do not throw, such as 204.
                webresponse = (HttpWebResponse)webrequest.GetResponse();
                if (webresponse != null)
                {
                    _retStatusCode = webresponse.StatusCode;
                    if (webresponse.StatusCode == HttpStatusCode.OK)
                    {
                        _cookieCol = webresponse.Cookies;
                        // The body is decoded with Encoding.Default, the system code page on the
                        // .NET Framework, whatever charset the response declares, unless the body
                        // starts with a byte order mark.
                        streamreader = new StreamReader(webresponse.GetResponseStream(), Encoding.Default);
                        _htmlText = streamreader.ReadToEnd();
                        streamreader.Close();
                        // The response's own header collection is handed out, and only on 200;
                        // otherwise the empty collection set at the start remains.
                        _HTTPHeader = webresponse.Headers;
                    }
                    else
                    {
                        _errorDesc = webresponse.StatusDescription;
                    }
                }
                webresponse.Close();
            }
            catch (Exception ex)
            {
                _errorDesc = ex.Message;
                _retStatusCode = HttpStatusCode.Unused;
            }
            finally
            {
                // Releases the connection on the exception path, where the Close inside the try
                // was never reached.
                if (webresponse != null) webresponse.Close();
                if (streamreader != null) streamreader.Close();
                webrequest = null;
            }

            return _retStatusCode;
        }

        /// <summary>
        /// Discards the body, the headers and the error text and returns only the status, with no
        /// referer and the default 30000 ms timeout.
        /// </summary>
        public static HttpStatusCode MakeAdhocWebRequest(string _theURL)
        {
            string _errorDesc = "", _htmlText = "";
            NameValueCollection _HTTPHeader = null;
            return MakeAdhocWebRequest(_theURL, out _htmlText, out _HTTPHeader, out _errorDesc, "", Util.WebRequest_OptimalTimeout);
        }

        /// <summary>
        /// Performs the same GET as GetHtmlContent, without cookie handling or PreAuthenticate. The
        /// rules for status, body on 200 and Unused on exception are identical.
        /// </summary>
        public static HttpStatusCode MakeAdhocWebRequest(string _theURL, out string _htmlText, out NameValueCollection _HTTPHeader, out string _errorDesc, string _referer, int _timeout = WebRequest_OptimalTimeout, ICredentials _credentials = null)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader streamreader = null;
            HttpStatusCode _retStatusCode = HttpStatusCode.Unused;

            _htmlText = "";
            _HTTPHeader = new NameValueCollection();

            try
            {
                if (!_theURL.ToUpper().StartsWith("HTTP://") && !_theURL.ToUpper().StartsWith("HTTPS://"))
                {
                    _theURL = "http://" + _theURL;
                }

                _errorDesc = "";
                webrequest = (HttpWebRequest)WebRequest.Create(_theURL);

                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "text/html,application/xhtml+xml,*/*";
                webrequest.KeepAlive = true;
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                if (_referer.Length > 0) { webrequest.Referer = _referer; }
                webrequest.ProtocolVersion = HttpVersion.Version11;
                webrequest.Timeout = _timeout;

                if (_credentials == null)
                {
                    webrequest.Credentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    webrequest.Credentials = _credentials;
                }

                webresponse = (HttpWebResponse)webrequest.GetResponse();
                if (webresponse != null)
                {
                    _retStatusCode = webresponse.StatusCode;
                    if (webresponse.StatusCode == HttpStatusCode.OK)
                    {
                        streamreader = new StreamReader(webresponse.GetResponseStream(), Encoding.Default);
                        _htmlText = streamreader.ReadToEnd();
                        streamreader.Close();
                        _HTTPHeader = webresponse.Headers;
                    }
                    else
                    {
                        _errorDesc = webresponse.StatusDescription;
                    }
                }
                webresponse.Close();
            }
            catch (Exception ex)
            {
                _errorDesc = ex.Message;
                _retStatusCode = HttpStatusCode.Unused;
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                if (streamreader != null) streamreader.Close();
                webrequest = null;
            }

            return _retStatusCode;
        }

        /// <summary>
        /// Timed variant of the GET. The extra out long also makes _referer optional here, which
        /// keeps calls to this overload from clashing with the one above.
        /// </summary>
        public static HttpStatusCode MakeAdhocWebRequest(string _theURL, out string _htmlText, out NameValueCollection _HTTPHeader, out string _errorDesc, out long _requestExecutionTimeMS, string _referer = "", int _timeout = WebRequest_OptimalTimeout, ICredentials _credentials = null)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader streamreader = null;
            HttpStatusCode _retStatusCode = HttpStatusCode.Unused;

            _htmlText = "";
            _HTTPHeader = new NameValueCollection();
            _requestExecutionTimeMS = 0L;

            try
            {
                if (!_theURL.ToUpper().StartsWith("HTTP://") && !_theURL.ToUpper().StartsWith("HTTPS://"))
                {
                    _theURL = "http://" + _theURL;
                }

                _errorDesc = "";
                webrequest = (HttpWebRequest)WebRequest.Create(_theURL);

                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "text/html,application/xhtml+xml,*/*";
                webrequest.KeepAlive = true;
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                if (_referer.Length > 0) { webrequest.Referer = _referer; }
                webrequest.ProtocolVersion = HttpVersion.Version11;
                webrequest.Timeout = _timeout;

                if (_credentials == null)
                {
                    webrequest.Credentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    webrequest.Credentials = _credentials;
                }

                // Timing starts after the request object is configured. It covers connecting,
                // waiting for the response and, on 200, reading the whole body.
                Stopwatch _webRequestStopWatch = new Stopwatch();
                _webRequestStopWatch.Start();

                webresponse = (HttpWebResponse)webrequest.GetResponse();
                if (webresponse != null)
                {
                    _retStatusCode = webresponse.StatusCode;
                    if (webresponse.StatusCode == HttpStatusCode.OK)
                    {
                        streamreader = new StreamReader(webresponse.GetResponseStream(), Encoding.Default);
                        _htmlText = streamreader.ReadToEnd();
                        streamreader.Close();
                        _HTTPHeader = webresponse.Headers;
                    }
                    else
                    {
                        _errorDesc = webresponse.StatusDescription;
                    }
                }

                // Reached only when no exception occurred, so a failed or timed-out request
                // reports 0 ms, not the time it took to fail.
                _webRequestStopWatch.Stop();
                _requestExecutionTimeMS = _webRequestStopWatch.ElapsedMilliseconds;

                webresponse.Close();
            }
            catch (Exception ex)
            {
                _errorDesc = ex.Message;
                _retStatusCode = HttpStatusCode.Unused;
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                if (streamreader != null) streamreader.Close();
                webrequest = null;
            }

            return _retStatusCode;
        }

        /// <summary>
        /// Returns the HEAD response headers as a 'key|value||key|value' string for a 200 answer,
        /// and an empty string for any other status or failure. A new cookie container is created
        /// for each call, so cookies are not kept between calls.
        /// </summary>
        public static string GetHtmlHeader(string _theURL, ICredentials _credentials)
        {
            NameValueCollection _HTTPHeader = null;
            string _errorDesc;
            string _referer = "";
            CookieContainer cookieContainer = null;

            if (GetHtmlHeader(_theURL, out _HTTPHeader, out _errorDesc, _referer, ref cookieContainer, Util.WebRequest_OptimalTimeout, _credentials))
            {
                // The bool overload returns true for any request the server answered, so a non-200
                // status is told apart by the text it leaves in _errorDesc.
                return _errorDesc.Length == 0 ? NameValueCollectionToString(_HTTPHeader, "||", "|") : "";
            }

            return "";
        }

        /// <summary>
        /// Sends a HEAD request and returns true whenever the server answered without an exception,
        /// whatever the status. Headers are filled only on 200; otherwise _errorDesc holds the
        /// status description. A null cookieContainer is replaced by a new one and handed back
        /// through ref, so repeated calls can share it.
        /// </summary>
        public static bool GetHtmlHeader(string _theURL, out NameValueCollection _htmlHeader, out string _errorDesc, string _referer, ref CookieContainer cookieContainer, int _timeout = WebRequest_OptimalTimeout, ICredentials _credentials = null)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader streamreader = null;
            _htmlHeader = new NameValueCollection();

            try
            {
                if (!_theURL.ToUpper().StartsWith("HTTP://") && !_theURL.ToUpper().StartsWith("HTTPS://"))
                {
                    _theURL = "http://" + _theURL;
                }

                _errorDesc = "";
                webrequest = (HttpWebRequest)WebRequest.Create(_theURL);

                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "text/html,application/xhtml+xml,*/*";
                webrequest.KeepAlive = true;
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                if (_referer.Length > 0) { webrequest.Referer = _referer; }
                webrequest.Timeout = _timeout;
                if (_credentials == null)
                {
                    webrequest.Credentials = CredentialCache.DefaultCredentials;
                }
                else
                {
                    webrequest.Credentials = _credentials;
                }
                if (cookieContainer == null)
                {
                    cookieContainer = new CookieContainer();
                }
                webrequest.CookieContainer = cookieContainer;

                // HEAD asks for headers only, so no body is transferred.
                webrequest.Method = "HEAD";

                webresponse = (HttpWebResponse)webrequest.GetResponse();
                if (webresponse != null)
                {
                    if (webresponse.StatusCode == HttpStatusCode.OK)
                    {
                        _htmlHeader = webresponse.Headers;
                    }
                    else
                    {
                        _errorDesc = webresponse.StatusDescription;
                    }
                }
                webresponse.Close();
                return true;
            }
            catch (Exception ex)
            {
                // 4xx and 5xx answers throw from GetResponse and arrive here, so they return false
                // with the exception message.
                _errorDesc = ex.Message;
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                if (streamreader != null) streamreader.Close();
                webrequest = null;
            }

            return false;
        }

        /// <summary>
        /// Uploads a local file with FTP STOR and returns the server's status code, or
        /// FtpStatusCode.Undefined with the exception in _uploadException on any failure. The
        /// default timeout is 15 * 60 * 1000 = 900000 ms, below WebRequest_MaxTimeout.
        /// </summary>
        public static FtpStatusCode FTPUpload(string _filePathToUpload, string _ftpLocation, string _ftpUserName, string _ftpPassword, out Exception _uploadException, int _timeOut = 15 * 60 * 1000)
        {
            FtpStatusCode _ftpStatusCode = FtpStatusCode.Undefined;
            _uploadException = null;

            FtpWebRequest _ftpWebRequest = null;
            Stream _requestStream = null;
            FtpWebResponse _ftpWebResponse = null;
            StreamReader _uploadStreamReader = null;

            try
            {
                if (!_ftpLocation.StartsWith("ftp:"))
                {
                    _ftpLocation = @"ftp://" + _ftpLocation;
                }
                if (_ftpLocation.EndsWith("/"))
                {
                    _ftpLocation += _filePathToUpload.Substring(_filePathToUpload.LastIndexOf("\\") + 1);
                }

                // Create FtpWebRequest object
                _ftpWebRequest = (FtpWebRequest)WebRequest.Create(_ftpLocation);
                _ftpWebRequest.Method = "STOR";
                // Only ReadWriteTimeout is set, which covers stream reads and writes. The
                // request's Timeout keeps its framework default.
                _ftpWebRequest.ReadWriteTimeout = _timeOut;
                _ftpWebRequest.Credentials = new NetworkCredential(_ftpUserName, _ftpPassword);

                // Stream the file to upload
                _uploadStreamReader = new StreamReader(_filePathToUpload);
                // StreamReader reads the file as text, and the text is re-encoded as UTF-8 in
                // memory. ContentLength below is that UTF-8 byte count, which can differ from the
                // size on disk.
                byte[] _fileContents = Encoding.UTF8.GetBytes(_uploadStreamReader.ReadToEnd());
                _uploadStreamReader.Close();

                _ftpWebRequest.ContentLength = _fileContents.Length;
                // UseBinary false selects ASCII transfer mode, in line with the text-based read
                // above.
                _ftpWebRequest.UseBinary = false;
                _ftpWebRequest.KeepAlive = true;

                // The body must be written and the request stream closed before GetResponse, which
                // completes the transfer and returns the final status.
                _requestStream = _ftpWebRequest.GetRequestStream();
                _requestStream.Write(_fileContents, 0, _fileContents.Length);
                _requestStream.Close();

                // Perform the FTP Upload
                _ftpWebResponse = (FtpWebResponse)_ftpWebRequest.GetResponse();

                // Check the server response
                _ftpStatusCode = _ftpWebResponse.StatusCode;
            }
            catch (Exception ex)
            {
                _uploadException = ex;
                _ftpStatusCode = FtpStatusCode.Undefined;
            }
            finally
            {
                // Each resource is released if it was created, whichever step failed.
                if (_ftpWebResponse != null) _ftpWebResponse.Close();
                _ftpWebRequest = null;
                _ftpWebResponse = null;

                if (_requestStream != null) _requestStream.Dispose();
                _requestStream = null;

                if (_uploadStreamReader != null) _uploadStreamReader.Dispose();
                _uploadStreamReader = null;
            }

            return _ftpStatusCode;
        }

        public static FtpStatusCode FTPDelete(string _ftpFileLocation, string _ftpUserName, string _ftpPassword, out Exception _Exception)
        {
            FtpStatusCode _ftpStatusCode = FtpStatusCode.Undefined;
            _Exception = null;

            FtpWebRequest _ftpWebRequest = null;
            Stream _responseStream = null;
            FtpWebResponse _ftpWebResponse = null;
            StreamReader _responseStreamReader = null;

            try
            {
                if (!_ftpFileLocation.StartsWith("ftp:"))
                {
                    _ftpFileLocation = @"ftp://" + _ftpFileLocation;
                }
                // A malformed location fails here as a UriFormatException, which the catch reports
                // before any request is built.
                Uri _uri_ftpFileLocation = new Uri(_ftpFileLocation);

                if (_uri_ftpFileLocation.Scheme != Uri.UriSchemeFtp)
                {
                    _Exception = new Exception("Invalid URI Scheme");
                    return FtpStatusCode.Undefined;
                }

                // Create FtpWebRequest object
                _ftpWebRequest = (FtpWebRequest)WebRequest.Create(_ftpFileLocation);
                _ftpWebRequest.Method = "DELE";
                _ftpWebRequest.Credentials = new NetworkCredential(_ftpUserName, _ftpPassword);

                // Perform the delete operation
                _ftpWebResponse = (FtpWebResponse)_ftpWebRequest.GetResponse();

                // Check the server response
                _ftpStatusCode = _ftpWebResponse.StatusCode;
            }
            catch (Exception ex)
            {
                _Exception = ex;
                _ftpStatusCode = FtpStatusCode.Undefined;
            }
            finally
            {
                if (_ftpWebResponse != null) _ftpWebResponse.Close();
                _ftpWebRequest = null;
                _ftpWebResponse = null;

                if (_responseStream != null) _responseStream.Dispose();
                _responseStream = null;

                if (_responseStreamReader != null) _responseStreamReader.Dispose();
                _responseStreamReader = null;
            }

            return _ftpStatusCode;
        }

        /// <summary>
        /// Renames a remote file to _newFileName. Validation, status and error reporting follow
        /// FTPDelete.
        /// </summary>
        public static FtpStatusCode FTPFileRename(string _ftpFileLocation, string _newFileName, string _ftpUserName, string _ftpPassword, out Exception _Exception)
        {
            FtpStatusCode _ftpStatusCode = FtpStatusCode.Undefined;
            _Exception = null;

            FtpWebRequest _ftpWebRequest = null;
            Stream _responseStream = null;
            FtpWebResponse _ftpWebResponse = null;
            StreamReader _responseStreamReader = null;

            try
            {
                if (!_ftpFileLocation.StartsWith("ftp:"))
                {
                    _ftpFileLocation = @"ftp://" + _ftpFileLocation;
                }
                Uri _uri_ftpFileLocation = new Uri(_ftpFileLocation);

                if (_uri_ftpFileLocation.Scheme != Uri.UriSchemeFtp)
                {
                    _Exception = new Exception("Invalid URI Scheme");
                    return FtpStatusCode.Undefined;
                }

                // Create FtpWebRequest object
                _ftpWebRequest = (FtpWebRequest)WebRequest.Create(_ftpFileLocation);
                _ftpWebRequest.Method = "RENAME";
                _ftpWebRequest.Credentials = new NetworkCredential(_ftpUserName, _ftpPassword);
                // The new name goes in RenameTo, while the location names the existing file.
                _ftpWebRequest.RenameTo = _newFileName;

                // Perform the rename operation
                _ftpWebResponse = (FtpWebResponse)_ftpWebRequest.GetResponse();

                // Check the server response
                _ftpStatusCode = _ftpWebResponse.StatusCode;
            }
            catch (Exception ex)
            {
                _Exception = ex;
                _ftpStatusCode = FtpStatusCode.Undefined;
            }
            finally
            {
                if (_ftpWebResponse != null) _ftpWebResponse.Close();
                _ftpWebRequest = null;
                _ftpWebResponse = null;

                if (_responseStream != null) _responseStream.Dispose();
                _responseStream = null;

                if (_responseStreamReader != null) _responseStreamReader.Dispose();
                _responseStreamReader = null;
            }

            return _ftpStatusCode;
        }

        /// <summary>
        /// Probes a LinkTree's URL with a HEAD request and writes the outcome onto that object:
        /// status code, error text, headers as a flat string, and the InvalidURI and
        /// DocumentRequestFailed flags. Returns true when the server answered without an exception,
        /// false otherwise.
        /// </summary>
        public static bool CheckBrokenURLAndStatusCode(LinkTree _theLinkToVerify, string _referer, CookieContainer cookieContainer, int _timeout = WebRequest_OptimalTimeout)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader streamreader = null;

            string _theURL = _theLinkToVerify.URL;

            try
            {
                if (!_theURL.ToUpper().StartsWith("HTTP://") && !_theURL.ToUpper().StartsWith("HTTPS://"))
                {
                    _theURL = "http://" + _theURL;
                }

                webrequest = (HttpWebRequest)WebRequest.Create(_theURL);

                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "image/gif, image/jpeg, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";

                webrequest.KeepAlive = true;
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                if (_referer.Length > 0) webrequest.Referer = _referer;
                webrequest.Timeout = _timeout;
                webrequest.Credentials = System.Net.CredentialCache.DefaultCredentials;
                if (cookieContainer != null)
                    webrequest.CookieContainer = cookieContainer;
                webrequest.Method = "HEAD";

                // Set before GetResponse, so it stays true even when the request then fails.
                _theLinkToVerify.URI_Request_SentToServer = true;
                webresponse = (HttpWebResponse)webrequest.GetResponse();
                if (webresponse != null)
                {
                    _theLinkToVerify.StatusCode = webresponse.StatusCode;
                    if (_theLinkToVerify.StatusCode == HttpStatusCode.OK)
                    {
                        _theLinkToVerify.DocumentRequestFailed = false;
                        _theLinkToVerify.DocumentRequest_Error = "";
                        // Headers are stored in the flat 'key|value||key|value' form that the
                        // string helpers above read.
                        _theLinkToVerify.HTTPheader = NameValueCollectionToString(webresponse.Headers);
                        _theLinkToVerify.InvalidURI = false;
                    }
                    else
                    {
                        // An answer that did not throw still counts as a delivered request, and
                        // DocumentRequest_Error carries its status description.
                        _theLinkToVerify.DocumentRequestFailed = false;
                        _theLinkToVerify.DocumentRequest_Error = webresponse.StatusDescription;
                        _theLinkToVerify.InvalidURI = _theLinkToVerify.StatusCode == HttpStatusCode.NotFound;
                    }
                }
                webresponse.Close();
                return true;
            }
            catch (Exception ex)
            {
                // 4xx and 5xx statuses land here as WebException. A message mentioning 404 marks
                // the URI invalid; other failures, such as timeouts, leave InvalidURI false.
                _theLinkToVerify.DocumentRequestFailed = true;
                _theLinkToVerify.DocumentRequest_Error = ex.Message;
                _theLinkToVerify.InvalidURI = ex.Message.Contains("404");
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                if (streamreader != null) streamreader.Close();
                webrequest = null;
            }

            return false;
        }

        /// <summary>
        /// Check whether the HTTP OPTIONS method is allowed on the given URL
        /// </summary>
        /// <param name="_domainURL">URL to send the OPTIONS request to</param>
        /// <param name="_OPTIONS_Allowed">True, if OPTIONS is answered with an Allow header</param>
        /// <param name="_headerAllow">Value of the Allow header</param>
        /// <returns>Exception raised by the request, null if none</returns>
        public static Exception Is_HTTP_OPTIONS_ALLOWED(string _domainURL, out bool _OPTIONS_Allowed, out string _headerAllow)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            StreamReader streamreader = null;
            Exception _err = null;

            _OPTIONS_Allowed = false;
            _headerAllow = "";

            try
            {
                webrequest = (HttpWebRequest)WebRequest.Create(_domainURL);
                webrequest.Method = "OPTIONS";
                webrequest.ProtocolVersion = HttpVersion.Version11;
                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "image/gif, image/jpeg, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";

                webrequest.KeepAlive = true;
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                webrequest.Timeout = Util.WebRequest_OptimalTimeout;
                webrequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                webresponse = (HttpWebResponse)webrequest.GetResponse();

                // OPTIONS counts as allowed only with a 200 status and a non-empty Allow header.
                // N2S turns a missing header into an empty string.
                _headerAllow = Util.N2S(webresponse.Headers[HttpResponseHeader.Allow]);
                _OPTIONS_Allowed = (webresponse.StatusCode == HttpStatusCode.OK && _headerAllow.Length > 0);

                webresponse.Close();
            }
            catch (Exception ex)
            {
                // Client errors show up as WebException messages with the code in parentheses, so
                // '(40' catches 400 to 409. Those are reported as not allowed, with no error
                // returned. Any other failure is returned to the caller, with _OPTIONS_Allowed
                // still false.
                if (ex.Message.Contains("(40")) // 400,404,405...
                    _OPTIONS_Allowed = false;
                else
                    _err = ex;
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                if (streamreader != null) streamreader.Close();
                webrequest = null;
            }

            return _err;
        }

        /// <summary>
        /// Issues a full GET and reports the file accessible only on a 200. The body is never read.
        /// Returns null on success, or the exception, which for 4xx and 5xx answers is the
        /// WebException from GetResponse.
        /// </summary>
        public static Exception Is_File_Accessible(string _URLToCheck, out bool _fileAccess_Allowed, int _timeout = Util.WebRequest_OptimalTimeout)
        {
            HttpWebRequest webrequest = null;
            HttpWebResponse webresponse = null;
            Exception _err = null;

            _fileAccess_Allowed = false;

            try
            {
                webrequest = (HttpWebRequest)WebRequest.Create(_URLToCheck);
                webrequest.Method = "GET";
                webrequest.ProtocolVersion = HttpVersion.Version11;
                webrequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; Trident/4.0; MS-RTC LM 8; .NET CLR 2.0.50727; .NET CLR 3.0.4506.2152; .NET CLR 3.5.30729; InfoPath.3; .NET4.0C; .NET4.0E)";
                webrequest.Accept = "image/gif, image/jpeg, application/x-shockwave-flash, application/x-ms-application, application/x-ms-xbap, application/vnd.ms-xpsdocument, application/xaml+xml, application/vnd.ms-excel, application/vnd.ms-powerpoint, application/msword, */*";

                webrequest.KeepAlive = true;
                webrequest.AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate;
                webrequest.Headers.Add("Accept-Language", "en-US");
                webrequest.MaximumAutomaticRedirections = 10;
                webrequest.AllowWriteStreamBuffering = false;
                webrequest.AllowAutoRedirect = true;
                webrequest.Timeout = _timeout;
                webrequest.Credentials = System.Net.CredentialCache.DefaultCredentials;

                webresponse = (HttpWebResponse)webrequest.GetResponse();
                _fileAccess_Allowed = webresponse != null && webresponse.StatusCode == HttpStatusCode.OK;

                webresponse.Close();
            }
            catch (Exception ex)
            {
                _err = ex;
                _fileAccess_Allowed = false;
            }
            finally
            {
                if (webresponse != null) webresponse.Close();
                webrequest = null;
            }

            return _err;
        }

        /// <summary>
        /// Shows a folder picker and returns OK with _selectedPath set, or Cancel for every other
        /// outcome. Exceptions are shown through ShowError and also return Cancel.
        /// </summary>
        public static DialogResult Show_BrowserDialog(string _defaultPath, out string _selectedPath, string _browserDialogTitle = "Select Folder...", bool _showNewFolderButton = true)
        {
            _selectedPath = "";

            try
            {
                // using disposes the dialog once it has closed.
                using (FolderBrowserDialog _theFolderBrowseDialog = new FolderBrowserDialog())
                {
                    // The start folder is applied only if it exists. A null _defaultPath throws
                    // here and is reported through ShowError.
                    if (_defaultPath.Length > 0 && System.IO.Directory.Exists(_defaultPath)) _theFolderBrowseDialog.SelectedPath = _defaultPath;
                    _theFolderBrowseDialog.Description = _browserDialogTitle;
                    _theFolderBrowseDialog.ShowNewFolderButton = _showNewFolderButton;
                    DialogResult _dr = _theFolderBrowseDialog.ShowDialog();
                    if (_dr != System.Windows.Forms.DialogResult.OK) { return DialogResult.Cancel; }
                    _selectedPath = _theFolderBrowseDialog.SelectedPath;
                    return _dr;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Show save file dialog and return the selected file name
        /// </summary>
        public static string GetSaveAs_FileName(string _defaultFileName, string _defaultFileExt = "xml", string _title = "Save File As", string _filter = "XML Configuration File|*.xml", int _filterIndex = 1)
        {
            // Returns the chosen path, or an empty string when the user cancels or an error
            // occurs. Errors are also shown through ShowError.
            string _retFilename = "";

            try
            {
                SaveFileDialog _saveFileDialog = new SaveFileDialog();

                if (_defaultFileName.Length > 0)
                {
                    _saveFileDialog.FileName = _defaultFileName;
                }
                _saveFileDialog.Filter = _filter;
                _saveFileDialog.FilterIndex = _filterIndex;
                _saveFileDialog.Title = _title;
                // RestoreDirectory restores the process's current directory after the dialog
                // closes.
                _saveFileDialog.RestoreDirectory = true;
                // OverwritePrompt makes the dialog ask for confirmation when the chosen file
                // already exists.
                _saveFileDialog.OverwritePrompt = true;
                _saveFileDialog.CheckPathExists = true;
                _saveFileDialog.ValidateNames = true;
                // DefaultExt is appended when the user types a name without an extension: 'scan'
                // becomes 'scan.xml'.
                _saveFileDialog.DefaultExt = _defaultFileExt;

                if (_saveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _retFilename = _saveFileDialog.FileName;
                }
                _saveFileDialog = null;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                _retFilename = "";
            }

            return _retFilename;
        }

        /// <summary>
        /// Show open file dialog and return the selected file name
        /// </summary>
        /// <param name="_defaultFilePath">Initial directory of the dialog</param>
        /// <param name="_defaultFileExt">Defaukt file extension</param>
        /// <param name="_title">Dialog title</param>
        /// <param name="_filter">Filter expression</param>
        /// <param name="_filterIndex">Filter to use</param>
        public static string GetOpen_FileName(string _defaultFilePath, string _defaultFileExt = "xml", string _title = "Select file...", string _filter = "XML Configuration File|*.xml", int _filterIndex = 1)
        {
            // Returns the chosen path, or an empty string on cancel, for opening one file. Errors
            // are swallowed without any message.
            string _retFilename = "";

            try
            {
                OpenFileDialog _openFileDialog = new OpenFileDialog();
                if (_defaultFilePath.Length > 0)
                {
                    // _defaultFilePath is used as the starting folder, not as a preselected file
                    // name.
                    _openFileDialog.InitialDirectory = _defaultFilePath;
                }
                _openFileDialog.Filter = _filter;
                _openFileDialog.FilterIndex = _filterIndex;
                _openFileDialog.Title = _title;
                _openFileDialog.RestoreDirectory = true;
                _openFileDialog.CheckPathExists = true;
                _openFileDialog.ValidateNames = true;
                _openFileDialog.DefaultExt = _defaultFileExt;
                _openFileDialog.Multiselect = false;

                if (_openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    _retFilename = _openFileDialog.FileName;
                }
                _openFileDialog = null;
            }
            catch { _retFilename = ""; }

            return _retFilename;
        }

        public static void ShowError(string _processName, Exception ex)
        {
            // With _processName 'saving', the box reads 'An error occured during saving', followed
            // by the exception message in brackets.
            System.Windows.Forms.MessageBox.Show("An error occured during " + _processName + Environment.NewLine + Environment.NewLine + "[Error: " + ex.Message + "]", "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowError(string _errDescription)
        {
            System.Windows.Forms.MessageBox.Show(_errDescription, "Error...", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string _msgDescription, string _title = "SiteXposure")
        {
            // Information box; the default title is a fixed application name.
            System.Windows.Forms.MessageBox.Show(_msgDescription, _title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowWarning(string _msgDescription, string _title = "SiteXposure")
        {
            System.Windows.Forms.MessageBox.Show(_msgDescription, _title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Escape URI for Sitemap XML: Legal XML Entities are:
        /// escape &amp;	&amp;amp;
        /// escape &apos;	&amp;apos;
        /// escape "	&amp;quot;
        /// escape &gt;	&amp;gt;
        /// escape &lt;	&amp;lt;
        /// </summary>
        /// <param name="_uri">URI to escape</param>
        public static string EntityEscapeURLForSiteMap(string _uri)
        {
            // Trimming first keeps surrounding whitespace out of the sitemap entry.
            string _uriToReturn = _uri.Trim();

            // Escape predefined xml entities : < > ' " &
            _uriToReturn = _uriToReturn.Replace("&", "&amp;");
            // The ampersand replacement above must run before these, or the '&' in '&apos;' would
            // become '&amp;apos;'. Example: 'a.php?x=1&y=<2>' ends as 'a.php?x=1&amp;y=&lt;2&gt;'.
            // Text that is already escaped is escaped again, so '&amp;' becomes '&amp;amp;'.
            _uriToReturn = _uriToReturn.Replace("'", "&apos;");
            _uriToReturn = _uriToReturn.Replace("\"", "&quot;");
            _uriToReturn = _uriToReturn.Replace(">", "&gt;");
            _uriToReturn = _uriToReturn.Replace("<", "&lt;");

            return _uriToReturn;
        }

        /// <summary>
        /// Returns the text between '&lt;!DOCTYPE ' and the first '&gt;', so '&lt;!DOCTYPE
        /// html&gt;' gives 'html'. A page that does not begin with a doctype gives an empty string.
        /// _pageHTML is passed by ref but never modified.
        /// </summary>
        public static string Get_DOCTYPE_HTML(ref string _pageHTML)
        {
            string _dtd = "";

            try
            {
                // Substring(0, 10) throws for pages shorter than 10 characters, and the catch
                // turns that into an empty result. Whitespace before the doctype also means no
                // match.
                if (_pageHTML.Substring(0, 10).ToLowerInvariant().StartsWith("<!doctype"))
                {
                    _dtd = _pageHTML.Substring(0, _pageHTML.IndexOf(">")).Replace(">", "");
                    // 10 is the length of '<!DOCTYPE ' including its trailing space.
                    _dtd = _dtd.Substring(10);
                    return _dtd;
                }
            }
            catch { }

            return _dtd;
        }

        public static Uri String_2_Uri(string _url)
        {
            try
            {
                Uri _newUri = null;
                // The inner try tells a string that is not absolute apart from a real failure, so
                // the fallbacks below can still run.
                try { _newUri = new Uri(_url); }
                catch { _newUri = null; }

                if (_newUri != null)
                {
                    return _newUri;
                }

                string _urlLC = _url.ToLowerInvariant().Trim();
                if (_urlLC.StartsWith("http:") || _urlLC.StartsWith("https:") || _urlLC.StartsWith("www") || _urlLC.StartsWith(@"//"))
                {
                    return new Uri(_url);
                }

                return new Uri("http://" + _url);
            }
            catch { return new Uri("about:blank"); }
        }

        public static Uri String_2_Uri(string _url, string _hostingPageURL)
        {
            try
            {
                Uri _newUri = null;
                try { _newUri = new Uri(_url); }
                catch { _newUri = null; }

                if (_newUri != null)
                {
                    return _newUri;
                }

                string _urlLC = _url.ToLowerInvariant().Trim();

                if (_urlLC.StartsWith("http:") || _urlLC.StartsWith("https:") || _urlLC.StartsWith("www") || _urlLC.StartsWith(@"//"))
                {
                    return new Uri(_url);
                }

                if (_urlLC.StartsWith("/"))
                {
                    Uri _toDomainURI = new Uri(new Uri(_hostingPageURL).GetLeftPart(UriPartial.Authority));
                    try { _newUri = new Uri(_toDomainURI, _url); }
                    catch { _newUri = null; }

                    if (_newUri != null)
                    {
                        return _newUri;
                    }
                }

                if (_hostingPageURL.Trim().EndsWith("/"))
                    _hostingPageURL = _hostingPageURL.Substring(0, _hostingPageURL.Length - 1);

                // A hosting URL that is not absolute throws here and reaches the outer catch,
                // which gives 'about:blank'.
                Uri _fromDomainURI = new Uri(_hostingPageURL);
                try { _newUri = new Uri(_fromDomainURI, _url); }
                catch { _newUri = null; }

                if (_newUri != null)
                {
                    return _newUri;
                }

                return new Uri("http://" + _url);
            }
            catch { return new Uri("about:blank"); }
        }

        /// <summary>
        /// For each search word, collects the lines of _textToSearchIn that contain it. The result
        /// maps each word, as given, to its matching lines in input order; words with no match get
        /// no entry. Example: the word '#Foo' against the lines 'x foo' and 'bar' yields {'#Foo':
        /// ['x foo']}.
        /// </summary>
        public static Dictionary<string, List<string>> PatternMatch(string[] _textToSearchIn, List<string> _wordsToSearchFor, bool ignoreRSideCase = true)
        {
            Dictionary<string, List<string>> _matchedResults = new Dictionary<string, List<string>>();

            try
            {
                if (_textToSearchIn == null || _textToSearchIn.Length == 0) return _matchedResults;
                bool _firstRecord = false;
                string _pattern = string.Empty;
                List<string> _matchedLines = null;

                foreach (string _searchFor in _wordsToSearchFor)
                {
                    // The ignoreRSideCase argument specifies whether to ignore case when matching
                    // the search word (right hand side) against each line: true lowercases both.
                    _pattern = ignoreRSideCase ? _searchFor.ToLowerInvariant() : _searchFor;
                    // Every '#' is removed from the pattern, so '#id' matches any line containing
                    // 'id', while the dictionary key keeps the '#'.
                    _pattern = _pattern.Replace("#", "");
                    // _firstRecord tracks whether this word already has an entry, so the first hit
                    // creates the list and later hits append to it.
                    _firstRecord = false;

                    foreach (string _main in _textToSearchIn)
                    {
                        if ((ignoreRSideCase ? _main.ToLowerInvariant() : _main).Contains(_pattern))
                        {
                            if (_firstRecord)
                            {
                                _matchedResults[_searchFor].Add(_main);
                            }
                            else
                            {
                                _matchedLines = new List<string>();
                                _matchedLines.Add(_main);
                                // A word that appears twice in _wordsToSearchFor makes Add throw
                                // on the repeated key. The catch logs it and returns what was
                                // gathered so far, skipping the remaining words.
                                _matchedResults.Add(_searchFor, _matchedLines);
                                _firstRecord = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, including one from a null word list, are shown only when a debugger is
                // attached. The caller gets the partial or empty dictionary.
                LogError("Util.PatternMatch", ex);
            }

            return _matchedResults;
        }

        /// <summary>
        /// Sends an XML-RPC methodCall by POST and returns the raw response body, or an empty
        /// string on failure. Parameters are encoded by runtime type. Null values and types outside
        /// the handled set, such as long, float or decimal, are left out, which moves every later
        /// parameter up one position.
        /// </summary>
        public static string Make_XMLRPC_MethodCall(string uri, string methodName, List<object> parameters)
        {
            // Create runs outside the try, so a malformed uri throws to the caller instead of
            // returning an empty string.
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);

            try
            {
                webRequest.Method = "POST";

                string strParam = "";
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (object param in parameters)
                    {
                        if (param != null)
                        {
                            // A string holding both '<struct>' and '</struct>' is taken as
                            // ready-made XML and placed inside <value> without a <string> wrapper.
                            if (param.GetType().Equals(typeof(string)) && param.ToString().Contains("<struct>") && param.ToString().Contains("</struct>"))
                            {
                                strParam += string.Format("<param><value>{0}</value></param>", param.ToString());
                            }
                            else if (param.GetType().Equals(typeof(string)))
                            {
                                strParam += string.Format("<param><value><string>{0}</string></value></param>", param.ToString());
                            }
                            else if (param.GetType().Equals(typeof(bool)))
                            {
                                // Booleans are written as 1 or 0.
                                strParam += string.Format("<param><value><boolean>{0}</boolean></value></param>", (bool)param ? 1 : 0);
                            }
                            else if (param.GetType().Equals(typeof(double)))
                            {
                                strParam += string.Format("<param><value><double>{0}</double></value></param>", param.ToString());
                            }
                            else if (param.GetType().Equals(typeof(int)) || param.GetType().Equals(typeof(short)))
                            {
                                // A short goes into the same <int> element as an int.
                                strParam += string.Format("<param><value><int>{0}</int></value></param>", param.ToString());
                            }
                            else if (param.GetType().Equals(typeof(DateTime)))
                            {
                                // Writes yyyyMMdd, then a 'T', then HH:mm:ss, with no time-zone
                                // part.
                                strParam += string.Format("<param><value><dateTime.iso8601>{0:yyyy}{0:MM}{0:dd}T{0:HH}:{0:mm}:{0:ss}</dateTime.iso8601></value></param>", param);
                            }
                        }
                    }
                }

                string strXmlRequest = "<?xml version=\"1.0\"?><methodCall><methodName>" + methodName + "</methodName><params>" + strParam + "</params></methodCall>";

                // The body is encoded as ASCII, so any non-ASCII character becomes '?'.
                // ContentLength is set to this byte count.
                byte[] xmlBytes = System.Text.Encoding.ASCII.GetBytes(strXmlRequest);
                webRequest.ContentLength = xmlBytes.Length;
                // The content length is set and the request stream written and closed before
                // GetResponse, the order HttpWebRequest needs for a POST body.
                using (Stream sw = webRequest.GetRequestStream())
                    sw.Write(xmlBytes, 0, xmlBytes.Length);

                // Disposing the reader closes the response stream it wraps.
                using (StreamReader sr = new StreamReader(webRequest.GetResponse().GetResponseStream()))
                    return sr.ReadToEnd();
            }
            catch (Exception ex)
            {
                LogError("Util.Make_XMLRPC_MethodCall", ex);
                return "";
            }
            finally
            {
                webRequest = null;
            }
        }

        /// <summary>
        /// Opens a local file with the program the shell associates with its type. Returns null on
        /// success; otherwise returns either a new exception when the file does not exist or the
        /// exception thrown while starting the process.
        /// </summary>
        public static Exception Launch_LocalFile_WithDefaultProgram(string _filePath)
        {
            try
            {
                ProcessStartInfo _psInfo = null;

                if (!File.Exists(_filePath))
                {
                    return new Exception("File does not exists!");
                }

                _psInfo = new ProcessStartInfo(_filePath);

                _psInfo.RedirectStandardOutput = false;
                // UseShellExecute must be true to open a document through its file association
                // rather than run it as an executable.
                _psInfo.UseShellExecute = true;
                _psInfo.CreateNoWindow = false;

                System.Diagnostics.Process _p = new System.Diagnostics.Process();
                _p.StartInfo = _psInfo;
                _p.Start();

                return null;
            }
            catch (Exception ex) { return ex; }
        }
    }
}
