// Stands in for the browser engine's DOM nodes (a renderer that can't be had here): an element is a node of a page
// parsed with HtmlAgilityPack. Only what Mono's HtmlDocument/HtmlElement pass on for the program's callers works.
using System;
using System.Text.RegularExpressions;
using HtmlAgilityPack;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public abstract class Node : INode
    {
        public INode InsertBefore(INode newChild, INode refChild) { throw new NotSupportedException(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw new NotSupportedException(); }
        public INode RemoveChild(INode child) { throw new NotSupportedException(); }
        public INode AppendChild(INode child) { throw new NotSupportedException(); }
        public void FireEvent(string eventName) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw new NotSupportedException(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw new NotSupportedException(); }
        public IAttributeCollection Attributes => throw new NotSupportedException();
        public INodeList ChildNodes => throw new NotSupportedException();
        public INode FirstChild => throw new NotSupportedException();
        public INode LastChild => throw new NotSupportedException();
        public string LocalName => throw new NotSupportedException();
        public INode Next => throw new NotSupportedException();
        public virtual IDocument Owner => throw new NotSupportedException();
        public INode Parent => throw new NotSupportedException();
        public INode Previous => throw new NotSupportedException();
        public NodeType Type => throw new NotSupportedException();
        public string Value { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public IntPtr AccessibleObject => throw new NotSupportedException();
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave,
            MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
    }

    public class Element : Node, IElement
    {
        readonly Document owner;
        readonly HtmlNode node;

        internal Element(Document owner, HtmlNode node) { this.owner = owner; this.node = node; }

        internal static bool HasScheme(string url) => Regex.IsMatch(url, "^[a-zA-Z][a-zA-Z0-9+.-]*:");

        public override IDocument Owner => owner;
        public override bool Equals(object obj) => (obj as Element)?.node == node;
        public override int GetHashCode() => node.GetHashCode();

        // Never null. href and src come back absolute as a browser gives them; in a page written into about:blank a
        // relative one comes back as "about:" + the value written.
        public string GetAttribute(string name)
        {
            string value = HtmlEntity.DeEntitize(node.GetAttributeValue(name, ""));
            name = name.ToLowerInvariant();
            if (name != "href" && name != "src" || value.Length == 0 || HasScheme(value)) return value;
            string page = ((Page)node.OwnerDocument).Base;
            return page.StartsWith("about:") ? "about:" + value : new Uri(new Uri(page), value).AbsoluteUri;
        }

        public bool HasAttribute(string name) => node.Attributes.Contains(name);
        public void SetAttribute(string name, string value) { node.SetAttributeValue(name, value); }
        public string Style { get => GetAttribute("style"); set => SetAttribute("style", value); }
        public string TagName => node.Name.ToUpperInvariant();
        /// <summary>
        /// Setting the text throws, unlike a browser, where assigning innerText replaces the
        /// element's content.
        /// </summary>
        public string InnerText { get => HtmlEntity.DeEntitize(node.InnerText); set => throw new NotSupportedException(); }
        public string InnerHTML { get => node.InnerHtml; set => throw new NotSupportedException(); }
        public string OuterText { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }

        // Setting it is only supported on the document element: it replaces the page's source.
        public string OuterHTML
        {
            get => node.OuterHtml;
            set { if (!Equals(owner.DocumentElement)) throw new NotSupportedException(); owner.Load(owner.Url, value); }
        }

        public IElementCollection All => new Elements(owner, node.Descendants());
        public IElementCollection GetElementsByTagName(string tagName) => new Elements(owner, node.Descendants(tagName.ToLowerInvariant()));

        public IElement AppendChild(IElement child) { throw new NotSupportedException(); }
        public void Blur() { throw new NotSupportedException(); }
        public void Focus() { throw new NotSupportedException(); }
        public void ScrollIntoView(bool alignWithTop) { throw new NotSupportedException(); }
        public IElementCollection Children => throw new NotSupportedException();
        /// <summary>
        /// Sizes, offsets and scroll positions are fixed at 0, and the scroll setters ignore their
        /// value, unlike a rendering engine, which reports the laid-out sizes and scrolls the
        /// element.
        /// </summary>
        public int ClientWidth => 0;
        public int ClientHeight => 0;
        public int ScrollHeight => 0;
        public int ScrollWidth => 0;
        public int ScrollLeft { get => 0; set { } }
        public int ScrollTop { get => 0; set { } }
        public int OffsetHeight => 0;
        public int OffsetWidth => 0;
        public int OffsetLeft => 0;
        public int OffsetTop => 0;
        public IElement OffsetParent => throw new NotSupportedException();
        public int TabIndex { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool Disabled { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public System.IO.Stream ContentStream => throw new NotSupportedException();
    }
}
