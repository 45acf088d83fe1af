using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using System.Web;


#region NameSpace : PrilaTix
namespace PrilaTix
{
    #region Class Link Tree
    /// <summary>
    /// Class : Link_Tree 
    /// </summary>
    [Serializable]
    public class LinkTree
    {
        // Used to delimt the link parents ID
        public const string Link_ParentID_Delimeter = "|";

        #region Variable and Properties section
        /// <summary>
        ///     Summary:
        ///         Integer link Identity.
        /// </summary>
        public int LinkID;
        /// <summary>
        ///     Summary:
        ///         List of parent IDs for this link
        /// </summary>
        private string _PropVal_ParentsID = string.Empty;
        public string ParentsID
        {
            get { return _PropVal_ParentsID; }
            set { _PropVal_ParentsID = value; }
        }

        /// <summary>
        ///     Summary:
        ///         The URL that is was parsed from the source page
        /// </summary>
        private string _PropVal_URL = string.Empty;
        /// <summary>
        ///     Summary:
        ///         The URL that was parsed from the source page with Input parameters and values
        /// </summary>
        private string _PropVal_originalURL = string.Empty;
        public string URL
        {
            get { return _PropVal_URL; }
            set { _PropVal_URL = value; }
        }
        public string OriginalURL
        {
            get { return _PropVal_originalURL; }
            set { _PropVal_originalURL = value; }
        }
        /// <summary>
        ///     Summary:
        ///         The URL's domain
        /// </summary>
        private string _PropVal_Domain = string.Empty;
        public string Domain
        {
            get { return _PropVal_Domain; }
            set { _PropVal_Domain = value; }
        }
        /// <summary>
        ///     Summary:
        ///         HTTP header recieved from the GET response.
        /// </summary>
        public string HTTPheader = "";
        /// <summary>
        ///     Summary:
        ///         Status code encountered.
        /// </summary>
        public HttpStatusCode StatusCode = HttpStatusCode.Unused;
        /// <summary>
        ///     Summary:
        ///         The Request error thrown by webResponse
        /// </summary>
        public string DocumentRequest_Error = string.Empty;
      
        /// <summary>
        ///     Summary:
        ///         Contains the Metadata PageTitle.
        /// </summary>
        public string PageTitle = "";
        /// <summary>
        ///     Summary:
        ///         Contains the document type.
        /// </summary>
        public string DocType = "";
        /// <summary>
        ///     Summary:
        ///         Contains the Content Type of the file.
        /// </summary>
        public ContentType ContentType = ContentType.Undefined;
        /// <summary>
        ///     Summary:
        ///         Defines the parent HTTP referer.
        /// </summary>
        public string RefererURL = "";
        /// <summary>
        ///     Summary:
        ///         true if this link is relative.
        /// </summary>
        public bool RelativeLink = false;
        /// <summary>
        ///     Summary:
        ///         The depth of the link from the start page.
        /// </summary>
        public int LinkDepth = 0;
        /// <summary>
        ///     Summary:
        ///         true if this link is belongs to an external domain.
        /// </summary>
        public bool ExternalDomain = false;
        /// <summary>
        ///     Summary:
        ///         true if , the request is already send.
        /// </summary>
        public bool URI_Request_SentToServer = false;
        /// <summary>
        ///     Summary:
        ///         true if this link belongs to an invalid link.
        /// </summary>
        public bool InvalidURI = false;
        /// <summary>
        ///     Summary:
        ///         true if the document request failed.
        /// </summary>
        public bool DocumentRequestFailed = false;
        /// <summary>
        ///     Summary:
        ///         true if this link belongs to a blocked domain.
        /// </summary>
        public bool BlockedDomain = false;
        /// <summary>
        ///     Summary:
        ///         true if , this link contains to invalid expression.
        /// </summary>
        public bool ContainsInvalidExpression = false;
        /// <summary>
        ///     Summary:
        ///         true if , based on the condition the child link should be ignored form parsing.
        /// </summary>
        public bool ValidLink_But_IgnoreChilds = false;
        /// <summary>
        ///     Summary:
        ///         true if , Element are points to a SubSection in the HTML Doc.
        /// </summary>
        public bool LinkHasRef_ToSubSection = false;
        /// <summary>
        ///     Summary:
        ///         true if , should not be considered in the crawler as it rechead the max instance limit of the current session.
        /// </summary>
        public bool Skip_DueTo_MaxInstanceLimit = false;

        /// <summary>
        ///     Summary:
        ///         Number of child links.
        /// </summary>
        public int ChildLinksCount = 0;
        /// <summary>
        ///     Summary:
        ///         Code of the issue identified for this link.
        /// </summary>
        public int IssueIdentified = 0;
        #endregion

        /// <summary>
        /// A link that was never sent to the server counts as not broken, unless its URI is
        /// invalid. Once sent, any status other than OK counts as broken, redirects included. For
        /// example a 301 response makes the link broken.
        /// </summary>
        public bool IsBrokenLink
        {
            get
            {
                try
                {
                    if (this.InvalidURI)
                    {
                        return true;
                    }
                    else
                    {
                        if (!this.URI_Request_SentToServer)
                        {
                            return false;
                        }

                        else if ((this.DocumentRequestFailed == true) || (this.StatusCode != HttpStatusCode.OK))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        #region Link_Tree (constructor1)
        public LinkTree()
        {
            // Default constructor
        }// End constructor 1
        #endregion

        #region Link_Tree (constructor2)
        /// <summary>
        /// Building a link sets its domain, external, blocked, invalid-expression and
        /// ignore-children flags once, from the trimmed URL. Setting URL or Domain afterwards does
        /// not recompute them. _url and _siteDomain must not be null.
        /// </summary>
        public LinkTree(int _index, string _url, int _parentID, string _parentURL, int _linkDepth, string _siteDomain)
        {
            // Set Index
            this.LinkID = _index;

            // Set linkParentID
            if (_parentID >= 0)
                this._PropVal_ParentsID = this._PropVal_ParentsID + PrilaTix.LinkTree.Link_ParentID_Delimeter + _parentID.ToString();

            // Set link referer
            this.RefererURL = _parentURL;

            // set the link depth
            this.LinkDepth = _linkDepth;

            this._PropVal_originalURL = _url.Trim();
            this._PropVal_URL = _url.Trim();

            // Only URLs that start with "about:" are resolved or stripped here. Any other URL
            // keeps its trimmed text as given.
            if (this._PropVal_URL.ToLower().StartsWith("about:"))
            {
                this.RelativeLink = PrilaTix.Util.IsRelativeURL(URL);
                if (this.RelativeLink == true)
                    this._PropVal_URL = PrilaTix.Util.ResolveRelativeURL(this._PropVal_URL, _parentURL);
                else
                    this._PropVal_URL = this._PropVal_URL.Substring(6);
            }

            this._PropVal_Domain = PrilaTix.Util.GetURLDomain(this._PropVal_URL);
            this.ExternalDomain = ((_siteDomain.Length == 0) || (this._PropVal_Domain.ToLower().Replace("https://", "").Replace("http://", "").Replace("www.", "") == _siteDomain.ToLower().Replace("https://", "").Replace("http://", "").Replace("www.", "")) ? false : true);
            this.BlockedDomain = PrilaTix.Util.IsDomainBlocked(this._PropVal_Domain);

            // Check for invalid expression
            this.ContainsInvalidExpression = PrilaTix.Util.CheckURLForInvalidExpresssion(this._PropVal_URL);
            // Check / dynamic hits whether need to ignore nested url crawl.
            this.ValidLink_But_IgnoreChilds = ExternalDomain || PrilaTix.Util.CheckURLToIgnoreNestedLinks(this._PropVal_URL);

            // A "#" marks a link into a section of the page, except "#!", which counts as an
            // ordinary address.
            this.LinkHasRef_ToSubSection = this._PropVal_URL.Contains("#") && ((!this._PropVal_URL.Contains("#!")));
        }// End constructor 2
        #endregion

    }// End Link_Tree
    #endregion

    /// <summary>
    /// Cookies are tracked by lowercased name only, so a second cookie with the same name is
    /// skipped even if its domain or path differs.
    /// </summary>
    public class CCookieStore
    {
        public CookieContainer cookieContainer = new CookieContainer();
        public List<string> CookieList = new List<string>();

        /// <summary>
        /// This returns true only when the cookie was newly stored. A duplicate name, an empty
        /// value and an exception all return false, and only an exception sets _exception.
        /// </summary>
        public bool AddCookie(string _URI, Cookie _cookie, out Exception _exception)
        {
            _exception = null;
            try
            {
                // The lowercased name is recorded only after the container accepts the cookie. A
                // rejected cookie can therefore be offered again later.
                if (!this.CookieList.Contains(_cookie.Name.ToLowerInvariant()))
                {
                    // Cookies with an empty or null value are never stored, and the method returns
                    // false for them.
                    if (!String.IsNullOrEmpty(_cookie.Value))
                    {
                        Uri cookieUri = null;
                        try
                        {
                            // A URI that cannot be parsed is ignored. The cookie is then added
                            // without a URI, so it must carry its own domain.
                            cookieUri = new Uri(_URI);
                        }
                        catch { }

                        if (cookieUri != null)
                        {
                            this.cookieContainer.Add(cookieUri, _cookie);
                        }
                        else
                        {
                            this.cookieContainer.Add(_cookie);
                        }
                        this.CookieList.Add(_cookie.Name.ToLowerInvariant());
                        return true;
                    }
                }
                return false;
            }
            catch (Exception exc)
            {
                Util.LogError("CookieStore.AddCookie",exc);
                _exception = exc;
                return false;
            }
        }

        /// <summary>
        /// One failing cookie is skipped silently, so the remaining cookies are still added. The
        /// result is true even when nothing was stored. Only a failure outside the per-cookie
        /// handling returns false and sets _exception.
        /// </summary>
        public bool AddCookie(string _URI, CookieCollection _cookieCol, out Exception _exception)
        {
            _exception = null;
            try
            {
                foreach (Cookie cookie in _cookieCol)
                {
                    if (!this.CookieList.Contains(cookie.Name.ToLowerInvariant()))
                    {
                        if (!String.IsNullOrEmpty(cookie.Value))
                        {
                            Uri cookieUri = null;
                            try
                            {
                                // The URI is parsed again for every cookie in the collection, but
                                // it is the same for all of them.
                                cookieUri = new Uri(_URI);
                            }
                            catch { }

                            try
                            {
                                if (cookieUri != null)
                                {
                                    this.cookieContainer.Add(cookieUri, cookie);
                                }
                                else
                                {
                                    this.cookieContainer.Add(cookie);
                                }
                                this.CookieList.Add(cookie.Name.ToLowerInvariant());
                            }
                            catch { }
                        }
                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                Util.LogError("CookieStore.AddCookie", exc);
                _exception = exc;
                return false;
            }
        }
    }

    [Serializable]
    public class CExternalContent
    {
        public string URI = string.Empty;
        public ContentType ResourseType = ContentType.Undefined;
        /// <summary>
        /// LinkIDs starts with the delimiter and every ID is added followed by one, so the list
        /// reads "|3|7|". That lets Add_ParentID look for "|3|" without also matching "|33|".
        /// </summary>
        public string LinkIDs = PrilaTix.LinkTree.Link_ParentID_Delimeter;

        public CExternalContent()
        { }

        public CExternalContent(string _externalDomain, ContentType _type, int _linkID)
        {
            this.URI = _externalDomain;
            this.ResourseType = _type;
            this.LinkIDs = this.LinkIDs + _linkID.ToString().Trim() + PrilaTix.LinkTree.Link_ParentID_Delimeter;
        }

        public CExternalContent(string _externalDomain, ContentType _type, string _linkID)
        {
            this.URI = _externalDomain;
            this.ResourseType = _type;
            this.LinkIDs = this.LinkIDs + _linkID.Trim() + PrilaTix.LinkTree.Link_ParentID_Delimeter;
        }

        /// <summary>
        /// The ID is added only if it is not already in the list, so adding the same ID twice keeps
        /// a single entry.
        /// </summary>
        public void Add_ParentID(string _linkID)
        {
            string _chkLinkID = PrilaTix.LinkTree.Link_ParentID_Delimeter + _linkID.Trim() + PrilaTix.LinkTree.Link_ParentID_Delimeter;

            // Set linkParentID
            if (!this.LinkIDs.Contains(_chkLinkID))
                this.LinkIDs = this.LinkIDs + _linkID.Trim() + PrilaTix.LinkTree.Link_ParentID_Delimeter;
        }

        /// <summary>
        /// The leading and trailing delimiters give empty entries, which RemoveEmptyEntries drops.
        /// For example "|3|7|" gives { "3", "7" }, and the initial "|" gives an empty array.
        /// </summary>
        public string[] GetParentLinks()
        {
            try
            {
                return this.LinkIDs.Split(new string[] { PrilaTix.LinkTree.Link_ParentID_Delimeter }, StringSplitOptions.RemoveEmptyEntries);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The count always matches the length of the GetParentLinks array, and is 0 for a list
        /// that holds only the delimiter.
        /// </summary>
        public int GetParentLinksCount()
        {
            try
            {
                return this.LinkIDs.Split(new string[] { PrilaTix.LinkTree.Link_ParentID_Delimeter }, StringSplitOptions.RemoveEmptyEntries).Length;
            }
            catch
            {
                return 0;
            }
        }
    }

}
#endregion
