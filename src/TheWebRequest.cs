/*
 * Keeps text snapshots of a WinForms HtmlDocument so other code can read them without touching the
 * document again. Assigning _HtmlDocument first clears every cached string, the cookie array and
 * the element lookup. It then copies the outer HTML, inner HTML and text of the HTML and BODY
 * elements, and splits the cookie string. The ID/name lookup stays null until the first
 * FindElementByIDOrName call, which builds it from the document current at that moment. A new
 * document assignment is what forces it to be rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Web;

namespace PrilaTix
{
    public static class TheWebRequest
    {
        internal static string _TAG_BODY_OuterHTML = "";
        internal static string _TAG_BODY_InnerHTML = "";
        internal static string _TAG_BODY_InnerText = "";

        internal static string _TAG_HTML_InnerHTML = "";
        internal static string _TAG_HTML_InnerText = "";
        internal static string _TAG_HTML_OuterHTML = "";

        internal static string _OriginalDocumentSource = "";
        internal static string[] _CookieCollection = null;
        /// <summary>
        /// Null after each document assignment until the first lookup. It maps an element's id, or
        /// its name when it has no id, to the first element found with that key.
        /// </summary>
        internal static Dictionary<string, HtmlElement> __ElementsWithIDorName;

        private static HtmlDocument objHtmlDocument;
        internal static HtmlDocument _HtmlDocument
        {
            get { return objHtmlDocument; }
            set
            {
                _OriginalDocumentSource = "";
                _TAG_HTML_OuterHTML = _TAG_HTML_InnerHTML = _TAG_HTML_InnerText = "";
                _TAG_BODY_OuterHTML = _TAG_BODY_InnerHTML = _TAG_BODY_InnerText = "";
                _CookieCollection = null;
                __ElementsWithIDorName = null;
                objHtmlDocument = value;
                if (objHtmlDocument != null)
                {
                    HtmlElementCollection hc = objHtmlDocument.GetElementsByTagName("HTML");
                    // Only a single HTML element is copied; zero or several matches leave these
                    // fields empty.
                    if (hc.Count==1)
                    {
                        _OriginalDocumentSource = hc [0].OuterHtml;
                        _TAG_HTML_OuterHTML = hc[0].OuterHtml;
                        _TAG_HTML_InnerHTML = hc[0].InnerHtml;
                        _TAG_HTML_InnerText = hc[0].InnerText;
                    }

                    hc = objHtmlDocument.GetElementsByTagName("BODY");
                    if (hc.Count == 1)
                    {
                        _TAG_BODY_OuterHTML = hc[0].OuterHtml;
                        _TAG_BODY_InnerHTML = hc[0].InnerHtml;
                        _TAG_BODY_InnerText = hc[0].InnerText;
                    }

                    // Must run after objHtmlDocument is set, because RefreshCookieCollection reads
                    // the document back through the property getter.
                    RefreshCookieCollection();
                }
            }
        }
        private static void RefreshCookieCollection()
        {
            _CookieCollection = null;
            if (_HtmlDocument == null) { return; }
            if (_HtmlDocument.Cookie==null) { return;}
            // Empty entries and the space after each ';' are kept, so "a=1; b=2" gives "a=1" and "
            // b=2". Split always returns at least one item, so an empty cookie string gives a
            // one-element array holding "".
            string[] Cookies = _HtmlDocument.Cookie.Split(new char[] { ';' }, StringSplitOptions.None);
            if (Cookies.Length > 0)
            {
                _CookieCollection = Cookies;
            }
            else
            {
                _CookieCollection = null;
            }
        }

        internal static HtmlElementCollection _HTMLElementsAll
        {
            // Throws NullReferenceException when no document is assigned, which
            // FindElementByIDOrName reaches on its first call.
            get { return _HtmlDocument.All; }
        }

        internal static HtmlElement FindElementByIDOrName(string _elementIdOrName)
        {
            if (__ElementsWithIDorName == null)
            {   //Na prvo vikanje, ili nakon nova stranica, napravi kolekcija od site html deklarirano elementi.
                __ElementsWithIDorName = new Dictionary<string, HtmlElement>();
                foreach (HtmlElement objHtmlElement in _HTMLElementsAll)
                {
                    // An element with a non-empty id is keyed only by its id, never by its name.
                    // For duplicate keys the first element in document order wins.
                    if ((null != objHtmlElement.Id) && (objHtmlElement.Id.Length > 0))
                    {
                        if (!__ElementsWithIDorName.ContainsKey(objHtmlElement.Id.ToString()))
                        {
                            __ElementsWithIDorName.Add(objHtmlElement.Id.ToString(), objHtmlElement);
                        }
                    }
                    else
                    {   //Ako nema ID, proveri velosit NAME.
                        if ((null != objHtmlElement.Name) && (objHtmlElement.Name.Length > 0))
                        {
                            if (!__ElementsWithIDorName.ContainsKey(objHtmlElement.Name))
                            {
                                __ElementsWithIDorName.Add(objHtmlElement.Name, objHtmlElement);
                            }
                        }
                    } // NO ID or NAME=> do nothing.
                }
            }
            //Proveri dal go ima nasiot ID vo prebaraniot elementi (velosit kako 'ID' ili dali ima velosit 'NAME')
            if (__ElementsWithIDorName.ContainsKey(_elementIdOrName))
            {
                return __ElementsWithIDorName[_elementIdOrName];
            }
            else
            {
                return null;
            }
        }
    }
}
