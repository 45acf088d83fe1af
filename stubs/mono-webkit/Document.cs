// Stands in for the browser engine's document (a renderer that can't be had here): the page parsed with
// HtmlAgilityPack. The same object is loaded anew on every navigation; collections it hands out are snapshots whose
// elements keep the page they came from.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    class Page : HtmlAgilityPack.HtmlDocument
    {
        public string Url, Base, Source;
    }

    public class Elements : List<IElement>, IElementCollection
    {
        internal Elements(Document owner, IEnumerable<HtmlNode> nodes)
            : base(nodes.Where(n => n.NodeType == HtmlNodeType.Element).Select(n => new Element(owner, n))) { }

        INode INodeList.this[int index] { get => this[index]; set => throw new NotSupportedException(); }
    }

    public class Document : Node, IDocument
    {
        readonly CookieContainer cookies;
        Page page;

        internal Document(CookieContainer cookies) { this.cookies = cookies; Load("about:blank", ""); }

        internal void Load(string url, string html)
        {
            page = new Page { Url = url, Source = html };
            page.LoadHtml(html);
            string href = page.DocumentNode.SelectSingleNode("//base[@href]")?.GetAttributeValue("href", "");
            page.Base = href != null && Element.HasScheme(href) ? href : url;
        }

        Element Wrap(HtmlNode node) => node == null ? null : new Element(this, node);
        Elements Find(Func<HtmlNode, bool> match) => new Elements(this, page.DocumentNode.Descendants().Where(match));

        public void Write(string text) { Load(page.Url, page.Source + text); }
        /// <summary>
        /// Returns null without running the script, unlike a browser engine, which runs it and
        /// returns its result.
        /// </summary>
        public string InvokeScript(string script) => null;
        public string Url => page.Url;
        public string Domain => new Uri(page.Url).Host;
        /// <summary>
        /// Reading gives the container's cookie header only for http(s) pages and "" otherwise;
        /// setting always throws, unlike a browser, where assigning document.cookie stores a
        /// cookie.
        /// </summary>
        public string Cookie { get => page.Url.StartsWith("http") ? cookies.GetCookieHeader(new Uri(page.Url)) : ""; set => throw new NotSupportedException(); }
        public string Title
        {
            get { var title = page.DocumentNode.SelectSingleNode("//title"); return title == null ? "" : HtmlEntity.DeEntitize(title.InnerText); }
            set => throw new NotSupportedException();
        }
        public IElement DocumentElement => Wrap(page.DocumentNode.Element("html") ?? page.DocumentNode);
        public IElement Body => Wrap(page.DocumentNode.SelectSingleNode("//body"));
        public IElement GetElementById(string id) => Wrap(page.GetElementbyId(id));
        public IElementCollection GetElementsByTagName(string tagName) => new Elements(this, page.DocumentNode.Descendants(tagName.ToLowerInvariant()));
        public IElementCollection Links => Find(n => (n.Name == "a" || n.Name == "area") && n.Attributes.Contains("href"));
        public IElementCollection Images => Find(n => n.Name == "img");
        public IElementCollection Forms => Find(n => n.Name == "form");

        public IAttribute CreateAttribute(string name) { throw new NotSupportedException(); }
        public IElement CreateElement(string tagName) { throw new NotSupportedException(); }
        public IElement GetElement(int x, int y) { throw new NotSupportedException(); }
        public IElement Active => throw new NotSupportedException();
        public string ActiveLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IElementCollection Anchors => throw new NotSupportedException();
        public IElementCollection Applets => throw new NotSupportedException();
        public string Background { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string BackColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string Charset { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDocumentType DocType => throw new NotSupportedException();
        public string ForeColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IDOMImplementation Implementation => throw new NotSupportedException();
        public string LinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IStylesheetList Stylesheets => throw new NotSupportedException();
        public string VisitedLinkColor { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IWindow Window => throw new NotSupportedException();
        /// <summary>
        /// Nothing in this stub raises this event, whereas a browser engine raises it when a load
        /// stops.
        /// </summary>
        public event EventHandler LoadStopped;
    }
}
