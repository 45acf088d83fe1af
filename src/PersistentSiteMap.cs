/*
 * Converts a SiteStructure to and from an XML file. Save_ToFile copies the structure's settings
 * into this object's public fields, turns its dictionaries into flat lists, and serializes this
 * object with XmlSerializer, which does not handle dictionaries. Load_FromFile reads a new
 * instance from the file and rebuilds the dictionaries on the SiteStructure it is given, creating
 * new keys as it goes. Both methods return null on success. On failure they return the exception
 * rather than throw it, so callers must check the return value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace PrilaTix
{
    /// <summary>
    /// XmlSerializer writes the public fields and builds instances with the implicit parameterless
    /// constructor. Any field whose element is missing from the file keeps the value from its
    /// initializer here.
    /// </summary>
    [Serializable]
    public class PersistentSiteMap
    {
        /// <summary>
        /// These three defaults apply only when the XML has no matching element or the object is
        /// created without loading.
        /// </summary>
        public Int32 MaxLinksToCrawl = 50000;
        public Int32 WebRequestTimeOut = 60000;
        public Int32 MaxURLInstanceToCrawl = 10;
        public string SiteDomain = "";
        public string SiteMapWebLoaction = "";
        public string SiteMapLocalFilePath = "";
        public bool AllowExternalDomains;
        public bool AllowBlockedDomains;
        public string HTTP_OPTIONS = "";
        public bool HTTP_OPTIONS_Allowed;
        public Int32 MaxLinkDepth;
        /// <summary>
        /// IndexingErrors, SiteLinks and AllLinks_WithoutQS have no initializer. If a file lacks
        /// them, Load_FromFile hits a NullReferenceException when it calls Count on them, and
        /// returns that exception.
        /// </summary>
        public List<string> IndexingErrors;
        public List<Issue> IssueTracker = new List<Issue>();
        /// <summary>
        /// Holds the link dictionary's values in the order its keys enumerate. The int keys
        /// themselves are not stored.
        /// </summary>
        public List<LinkTree> SiteLinks;
        /// <summary>
        /// Holds only the keys of the source dictionary. The int values are dropped and regenerated
        /// on load.
        /// </summary>
        public List<string> AllLinks_WithoutQS;
        /// <summary>
        /// Each of the four resource lists is rebuilt on load into a dictionary keyed by the item's
        /// URI, lower-cased and trimmed.
        /// </summary>
        public List<CExternalContent> ExternalResources_MasterList = new List<CExternalContent>();
        public List<CExternalContent> ExternalResources_CSSLinks = new List<CExternalContent>();
        public List<CExternalContent> ExternalResources_Scripts = new List<CExternalContent>();
        public List<CExternalContent> ExternalResources_IMG = new List<CExternalContent>();


        /// <summary>
        /// Overwrites this instance's fields before serializing, so the object keeps the copied
        /// state afterwards. IndexingErrors and IssueTracker are assigned by reference, so they
        /// share the same list objects with _siteStructure.
        /// </summary>
        public Exception Save_ToFile(string _filePath, SiteStructure _siteStructure)
        {
            XmlSerializer xmlSerializer = null;
            System.IO.TextWriter textWriter = null;            
            
            try
            {
                this.AllowBlockedDomains = _siteStructure.AllowBlockedDomains;
                this.AllowExternalDomains = _siteStructure.AllowExternalDomains;
                this.MaxLinksToCrawl = _siteStructure.MaxLinksToCrawl;
                this.WebRequestTimeOut = _siteStructure.WebRequestTimeOut;
                this.MaxURLInstanceToCrawl = _siteStructure.MaxURLInstanceToCrawl;
                this.SiteDomain = _siteStructure.SiteDomain;
                this.SiteMapWebLoaction = _siteStructure.SiteMapWebLoaction;
                this.SiteMapLocalFilePath = _siteStructure.SiteMapLocalFilePath;
                this.MaxLinksToCrawl = _siteStructure.MaxLinksToCrawl;
                this.HTTP_OPTIONS = _siteStructure.HTTP_OPTIONS;
                this.HTTP_OPTIONS_Allowed = _siteStructure.HTTP_OPTIONS_Allowed;
                this.MaxLinkDepth = _siteStructure.MaxLinkDepth;
                this.IndexingErrors = _siteStructure.IndexingErrors;
                this.IssueTracker = _siteStructure.IssueTracker;

                this.SiteLinks = new List<LinkTree>(_siteStructure.SiteLinks.Count);
                // Keys are discarded here. For example, keys 5 and 9 are saved in enumeration
                // order and come back on load as 0 and 1.
                foreach (int linkId in _siteStructure.SiteLinks.Keys)
	            {
		           this.SiteLinks.Add(_siteStructure.SiteLinks[linkId]);
	            }

                // A null source dictionary throws here. The exception is caught and returned like
                // any other failure.
                this.AllLinks_WithoutQS = new List<string>(_siteStructure.AllLinks_WithoutQS.Count());
                foreach (string link in _siteStructure.AllLinks_WithoutQS.Keys)
                {
                    this.AllLinks_WithoutQS.Add(link);
                }

                // When the source is null or empty, the field keeps its current list, which on a
                // new instance is the empty one from its initializer, so the XML still gets an
                // element for it.
                if (_siteStructure.ExternalResources_CSSLink != null && _siteStructure.ExternalResources_CSSLink.Count > 0)
                {
                    this.ExternalResources_CSSLinks = new List<CExternalContent>(_siteStructure.ExternalResources_CSSLink.Count);
                    foreach (string _id in _siteStructure.ExternalResources_CSSLink.Keys)
                    {
                        this.ExternalResources_CSSLinks.Add(_siteStructure.ExternalResources_CSSLink[_id]);
                    }
                }
                if (_siteStructure.ExternalResources_Scripts != null && _siteStructure.ExternalResources_Scripts.Count > 0)
                {
                    this.ExternalResources_Scripts = new List<CExternalContent>(_siteStructure.ExternalResources_Scripts.Count);
                    foreach (string _id in _siteStructure.ExternalResources_Scripts.Keys)
                    {
                        this.ExternalResources_Scripts.Add(_siteStructure.ExternalResources_Scripts[_id]);
                    }
                }
                if (_siteStructure.ExternalResources_IMG != null && _siteStructure.ExternalResources_IMG.Count > 0)
                {
                    this.ExternalResources_IMG = new List<CExternalContent>(_siteStructure.ExternalResources_IMG.Count);
                    foreach (string _id in _siteStructure.ExternalResources_IMG.Keys)
                    {
                        this.ExternalResources_IMG.Add(_siteStructure.ExternalResources_IMG[_id]);
                    }
                }
                if (_siteStructure.ExternalResources_MasterList != null && _siteStructure.ExternalResources_MasterList.Count > 0)
                {
                    this.ExternalResources_MasterList = new List<CExternalContent>(_siteStructure.ExternalResources_MasterList.Count);
                    foreach (string _id in _siteStructure.ExternalResources_MasterList.Keys)
                    {
                        this.ExternalResources_MasterList.Add(_siteStructure.ExternalResources_MasterList[_id]);
                    }
                }




                //serialize

                xmlSerializer = new XmlSerializer(typeof(PersistentSiteMap));
                // Passing false as the append flag truncates any existing file instead of
                // appending to it.
                textWriter = new System.IO.StreamWriter(_filePath, false);
                xmlSerializer.Serialize(textWriter, this);
                // A null return is the success signal checked by callers.
                return null;
                
            }
            catch (Exception ex)
            {               
               // Returned rather than rethrown, so the caller sees the failure only through the
               // return value.
               return ex;
            }
            finally 
            {
                // Closing the writer flushes buffered text to disk, and it also runs when
                // serialization throws partway through.
                if(textWriter != null)
                    textWriter.Close();

                xmlSerializer = null;
                textWriter = null;
            }
        }

        /// <summary>
        /// Deserializes into a separate PersistentSiteMap and leaves this instance untouched.
        /// _siteStructure is updated field by field, so an exception partway through leaves it
        /// partly overwritten with the earlier members already replaced.
        /// </summary>
        public Exception Load_FromFile(string _filePath, ref SiteStructure _siteStructure)
        {
            XmlSerializer xmlSerializer = null;           
            System.IO.FileStream fileStream = null;

            try
            {
                // Opens an existing file read-only. A missing file throws FileNotFoundException,
                // which is returned. FileShare.Read lets other readers open the file at the same
                // time.
                fileStream = new System.IO.FileStream(_filePath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                if (fileStream == null)
                {
                    return new Exception("Failed to open file: [" + _filePath + "]");
                }

                xmlSerializer = new XmlSerializer(typeof(PersistentSiteMap));
                System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
                // With DTDs prohibited, a document that contains a DOCTYPE makes the reader throw.
                // With a null resolver, no external resources are fetched while parsing.
                readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                PersistentSiteMap persistentSiteMap = (PersistentSiteMap)xmlSerializer.Deserialize(System.Xml.XmlReader.Create(fileStream, readerSettings));

                //initialize site properties
                _siteStructure.AllowBlockedDomains = persistentSiteMap.AllowBlockedDomains;
                _siteStructure.AllowExternalDomains = persistentSiteMap.AllowExternalDomains;
                _siteStructure.MaxLinksToCrawl = persistentSiteMap.MaxLinksToCrawl;
                _siteStructure.WebRequestTimeOut = persistentSiteMap.WebRequestTimeOut;
                _siteStructure.MaxURLInstanceToCrawl = persistentSiteMap.MaxURLInstanceToCrawl;
                _siteStructure.SiteDomain = persistentSiteMap.SiteDomain;
                _siteStructure.SiteMapWebLoaction = persistentSiteMap.SiteMapWebLoaction;
                _siteStructure.SiteMapLocalFilePath = persistentSiteMap.SiteMapLocalFilePath;
                _siteStructure.MaxLinksToCrawl = persistentSiteMap.MaxLinksToCrawl;
                _siteStructure.HTTP_OPTIONS = persistentSiteMap.HTTP_OPTIONS;
                _siteStructure.HTTP_OPTIONS_Allowed = persistentSiteMap.HTTP_OPTIONS_Allowed;
                _siteStructure.MaxLinkDepth = persistentSiteMap.MaxLinkDepth;
                _siteStructure.IssueTracker = persistentSiteMap.IssueTracker;

                // Copies the strings into a new list, so later changes to
                // _siteStructure.IndexingErrors do not touch the deserialized object.
                _siteStructure.IndexingErrors = new List<string>(persistentSiteMap.IndexingErrors.Count());
                foreach (string err in persistentSiteMap.IndexingErrors)
                {
                    _siteStructure.IndexingErrors.Add(err);
                }

                //store links dictionaries for reference
                _siteStructure.SiteLinks = new Dictionary<int, LinkTree>(persistentSiteMap.SiteLinks.Count);
                
                // Keys are list positions 0 to Count-1, so ids from before the save survive only
                // if they were already 0..n-1 in that order.
                for (int i = 0; i < persistentSiteMap.SiteLinks.Count; i++)
                {
                    _siteStructure.SiteLinks.Add(i, persistentSiteMap.SiteLinks[i]);
                }

                // Assigns ids in file order. For example, links ["a", "b"] become a→0 and b→1. A
                // repeated string makes Dictionary.Add throw ArgumentException, which aborts the
                // load.
                int indexingId = 0;
                _siteStructure.AllLinks_WithoutQS = new Dictionary<string, int>(persistentSiteMap.AllLinks_WithoutQS.Count());
                foreach (string link in persistentSiteMap.AllLinks_WithoutQS)
                {
                    _siteStructure.AllLinks_WithoutQS.Add(link, indexingId++);
                }
                              
                _siteStructure.ExternalResources_CSSLink = new Dictionary<string, CExternalContent>(persistentSiteMap.ExternalResources_CSSLinks.Count);
                                
                for (int i = 0; i < persistentSiteMap.ExternalResources_CSSLinks.Count; i++)
                {
                    _siteStructure.ExternalResources_CSSLink.Add(persistentSiteMap.ExternalResources_CSSLinks[i].URI.ToLowerInvariant().Trim(), persistentSiteMap.ExternalResources_CSSLinks[i]);
                }

                // Uses the same URI normalization and duplicate rule as the CSS dictionary above.
                _siteStructure.ExternalResources_Scripts = new Dictionary<string, CExternalContent>(persistentSiteMap.ExternalResources_Scripts.Count);

                for (int i = 0; i < persistentSiteMap.ExternalResources_Scripts.Count; i++)
                {
                    _siteStructure.ExternalResources_Scripts.Add(persistentSiteMap.ExternalResources_Scripts[i].URI.ToLowerInvariant().Trim(), persistentSiteMap.ExternalResources_Scripts[i]);
                }


                // Uses the same URI normalization and duplicate rule as the CSS dictionary above.
                _siteStructure.ExternalResources_IMG = new Dictionary<string, CExternalContent>(persistentSiteMap.ExternalResources_IMG.Count);
                for (int i = 0; i < persistentSiteMap.ExternalResources_IMG.Count; i++)
                {
                    _siteStructure.ExternalResources_IMG.Add(persistentSiteMap.ExternalResources_IMG[i].URI.ToLowerInvariant().Trim(), persistentSiteMap.ExternalResources_IMG[i]);
                }

                // The master list gets the same key normalization, so it must not hold two entries
                // whose URIs match after lower-casing and trimming.
                _siteStructure.ExternalResources_MasterList = new Dictionary<string, CExternalContent>(persistentSiteMap.ExternalResources_MasterList.Count);
                for (int i = 0; i < persistentSiteMap.ExternalResources_MasterList.Count; i++)
                {
                    _siteStructure.ExternalResources_MasterList.Add(persistentSiteMap.ExternalResources_MasterList[i].URI.ToLowerInvariant().Trim(), persistentSiteMap.ExternalResources_MasterList[i]);
                }

                // Statistics are rebuilt from the restored structure, so this must run after every
                // collection above is filled.
                _siteStructure.ReportingStatistics = new CReportingStatistics();
                _siteStructure.ReportingStatistics.RefreshProfile(_siteStructure);
                
                persistentSiteMap = null;
                return null;
            }
            catch (Exception ex)
            {               
                // Any failure from opening, parsing or rebuilding ends up here, and earlier
                // assignments to _siteStructure are not undone.
                return ex;
            }
            finally
            {
                // Closing the stream releases the file handle whether or not deserialization
                // succeeded.
                if (fileStream != null)
                    fileStream.Close();

                xmlSerializer = null;
                fileStream = null;
            }
        }
    }
}
