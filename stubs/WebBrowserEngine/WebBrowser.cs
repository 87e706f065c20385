// Stand-in for the browser engine Mono's WebBrowser loads with MONO_BROWSER_ENGINE=webkit: keeps the page's HTML, answers its title and text, draws that text.
using System;
using System.Drawing;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

#pragma warning disable 0067 // events the engine never raises

namespace Mono.WebKit
{
    /// <summary>
    /// The engine of one WebBrowser control. Its page is always loaded (about:blank at first):
    /// Navigation.Go("about:blank") empties it, Document.Write appends to it, and
    /// DocumentElement.OuterHTML reads or replaces the whole HTML. Members Mono's control never
    /// calls throw NotSupportedException with their name.
    /// </summary>
    public class WebBrowser : IWebBrowser, INavigation
    {
        Control host;
        readonly Document document;

        public WebBrowser()
        {
            document = new Document(this);
        }

        internal static NotSupportedException Unused([CallerMemberName] string member = "")
        {
            return new NotSupportedException("mono-webkit stand-in: " + member);
        }

        /// <summary>The page changed: the host control draws its text again.</summary>
        internal void Changed()
        {
            if (host != null)
                host.Invalidate();
        }

        #region IWebBrowser
        public bool Load(IntPtr handle, int width, int height)
        {
            host = Control.FromHandle(handle);
            if (host != null)
                host.Paint += Host_Paint;
            return true;
        }

        void Host_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            // Only the page's plain text is drawn, black on white and word-wrapped in the host's
            // font; no HTML is laid out or rendered as a browser engine would.
            TextRenderer.DrawText(e.Graphics, document.Text, host.Font, host.ClientRectangle, Color.Black,
                TextFormatFlags.WordBreak | TextFormatFlags.ExpandTabs | TextFormatFlags.NoPrefix);
        }

        public void Shutdown()
        {
            if (host != null)
                host.Paint -= Host_Paint;
            host = null;
        }

        public bool Initialized { get { return host != null; } }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }
        public bool Offline { get; set; }
        public IWindow Window { get { throw Unused(); } }

        public void Activate() { Changed(); }
        public void Deactivate() { }
        public void Resize(int width, int height) { Changed(); }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        /// <summary>
        /// Throws instead of running the script as a browser engine does.
        /// </summary>
        public void ExecuteScript(string script) { throw Unused(); }
        public void Render(byte[] data) { document.Html = System.Text.Encoding.UTF8.GetString(data); }
        public void Render(string html) { document.Html = html; }
        /// <summary>
        /// The uri and content type are ignored, so the HTML is kept without a base address or type
        /// handling.
        /// </summary>
        public void Render(string html, string uri, string contentType) { document.Html = html; }

        LoadFinishedEventHandler loadFinished;
        /// <summary>
        /// The blank page is loaded from the start: the control learns it as soon as it listens,
        /// which makes its Document available.
        /// </summary>
        public event LoadFinishedEventHandler LoadFinished
        {
            // Each handler is called with about:blank as soon as it subscribes, rather than when a
            // page finishes loading as a browser engine does; no later load raises it except
            // Reload.
            add { loadFinished += value; value(this, new LoadFinishedEventArgs("about:blank")); }
            remove { loadFinished -= value; }
        }
        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event Mono.WebBrowser.ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
        #endregion

        #region INavigation
        /// <summary>Only the blank page can be opened (HtmlDocument.OpenNew): it empties the page.</summary>
        public void Go(string url, LoadFlags flags)
        {
            // Any address other than about:blank throws and nothing is fetched, unlike a browser
            // engine, which navigates to the given URL.
            if (url != "about:blank")
                throw Unused();
            document.Html = string.Empty;
        }
        public void Go(string url) { Go(url, LoadFlags.None); }
        public void Go(int index) { throw Unused(); }
        public void Go(int index, bool relative) { throw Unused(); }
        /// <summary>
        /// No history is kept, so going back or forward always fails, where a browser engine would
        /// move through the visited pages.
        /// </summary>
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { throw Unused(); }
        /// <summary>
        /// WebBrowser.Refresh, which Mono's control also runs whenever it is enabled or disabled
        /// (a modal dialog disables its owner), forgets the document until the page has loaded
        /// again: the page is kept and reported loaded at once, and the control is asked for its
        /// document, which it makes anew only then (its DocumentTitle does not ask).
        /// </summary>
        public void Reload(ReloadOption option)
        {
            if (loadFinished != null)
                loadFinished(this, new LoadFinishedEventArgs("about:blank"));
            GC.KeepAlive((host as System.Windows.Forms.WebBrowser)?.Document);
        }
        public void Reload() { Reload(ReloadOption.None); }
        public void Stop() { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }
        #endregion
    }

    /// <summary>The DOM node members Mono's control never calls on this engine's page.</summary>
    public abstract class Node : INode
    {
        public INode AppendChild(INode child) { throw WebBrowser.Unused(); }
        public void AttachEventHandler(string eventName, Delegate handler) { throw WebBrowser.Unused(); }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw WebBrowser.Unused(); }
        public void DetachEventHandler(string eventName, Delegate handler) { throw WebBrowser.Unused(); }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw WebBrowser.Unused(); }
        public void FireEvent(string eventName) { throw WebBrowser.Unused(); }
        public INode InsertBefore(INode newChild, INode refChild) { throw WebBrowser.Unused(); }
        public INode RemoveChild(INode child) { throw WebBrowser.Unused(); }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw WebBrowser.Unused(); }
        public IntPtr AccessibleObject { get { throw WebBrowser.Unused(); } }
        public IAttributeCollection Attributes { get { throw WebBrowser.Unused(); } }
        public INodeList ChildNodes { get { throw WebBrowser.Unused(); } }
        public INode FirstChild { get { throw WebBrowser.Unused(); } }
        public INode LastChild { get { throw WebBrowser.Unused(); } }
        public string LocalName { get { throw WebBrowser.Unused(); } }
        public INode Next { get { throw WebBrowser.Unused(); } }
        public abstract IDocument Owner { get; }
        public INode Parent { get { throw WebBrowser.Unused(); } }
        public INode Previous { get { throw WebBrowser.Unused(); } }
        public abstract NodeType Type { get; }
        public string Value { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public event NodeEventHandler Click;
        public event NodeEventHandler DoubleClick;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseOver;
        public event NodeEventHandler MouseUp;
        public event NodeEventHandler OnBlur;
        public event NodeEventHandler OnFocus;
    }

    /// <summary>The page: its HTML as given, its title and its plain text.</summary>
    public class Document : Node, IDocument
    {
        readonly WebBrowser browser;
        readonly Element html, body;
        string text = string.Empty;

        public Document(WebBrowser browser)
        {
            this.browser = browser;
            html = new Element(this, "html");
            body = new Element(this, "body");
        }

        string source = string.Empty;
        /// <summary>The whole HTML of the page; setting it works out its text and redraws.</summary>
        internal string Html
        {
            get { return source; }
            set
            {
                source = value ?? string.Empty;
                text = PlainText(source);
                browser.Changed();
            }
        }

        /// <summary>
        /// The body's text: tags dropped, rows and blocks on lines of their own, table cells
        /// separated by tabs, entities decoded.
        /// </summary>
        internal string Text { get { return text; } }

        static string PlainText(string source)
        {
            string s = source;
            // The text comes from regular expressions over the source rather than from a parsed
            // DOM. For example, "<p>a</p><p>b</p>" has no body tag, so it stays whole; each </p>
            // becomes a line break, the remaining tags are dropped, and the trimmed result is
            // "a\nb".
            Match m = Regex.Match(s, @"<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            if (m.Success)
                s = m.Groups[1].Value;
            s = Regex.Replace(s, @"<(head|style|script)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<!--.*?-->", "", RegexOptions.Singleline);
            s = Regex.Replace(s, @"\s+", " ");
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|table|caption|h\d)\s*>|<hr[^>]*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<[^>]*>", "");
            s = WebUtility.HtmlDecode(Regex.Replace(s, "&nbsp(?!;)", "&nbsp;")).Replace('\u00a0', ' ');
            s = Regex.Replace(s, @"[ \t]*\n[ \t\n]*", "\n");
            return s.Trim();
        }

        public string Title
        {
            get
            {
                Match m = Regex.Match(source, @"<title[^>]*>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value).Trim() : string.Empty;
            }
            set { throw WebBrowser.Unused(); }
        }

        /// <summary>document.write after OpenNew: the text is added to the page.</summary>
        public void Write(string text) { Html = source + text; }

        public IElement DocumentElement { get { return html; } }
        public IElement Body { get { return body; } }
        /// <summary>
        /// The address is fixed at about:blank, whatever HTML was written, whereas a browser engine
        /// reports the address of the loaded page.
        /// </summary>
        public string Url { get { return "about:blank"; } }
        public override IDocument Owner { get { return null; } }
        public override NodeType Type { get { return NodeType.Document; } }

        public IAttribute CreateAttribute(string name) { throw WebBrowser.Unused(); }
        public IElement CreateElement(string tagName) { throw WebBrowser.Unused(); }
        public IElement GetElement(int x, int y) { throw WebBrowser.Unused(); }
        public IElement GetElementById(string id) { throw WebBrowser.Unused(); }
        public IElementCollection GetElementsByTagName(string id) { throw WebBrowser.Unused(); }
        public string InvokeScript(string script) { throw WebBrowser.Unused(); }
        public IElement Active { get { throw WebBrowser.Unused(); } }
        public string ActiveLinkColor { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public IElementCollection Anchors { get { throw WebBrowser.Unused(); } }
        public IElementCollection Applets { get { throw WebBrowser.Unused(); } }
        public string BackColor { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public string Background { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        /// <summary>
        /// The charset is fixed at utf-8 instead of coming from the page.
        /// </summary>
        public string Charset { get { return "utf-8"; } set { throw WebBrowser.Unused(); } }
        public string Cookie { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public IDocumentType DocType { get { return null; } }
        public string Domain { get { throw WebBrowser.Unused(); } }
        public string ForeColor { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public IElementCollection Forms { get { throw WebBrowser.Unused(); } }
        public IElementCollection Images { get { throw WebBrowser.Unused(); } }
        public IDOMImplementation Implementation { get { throw WebBrowser.Unused(); } }
        public string LinkColor { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public IElementCollection Links { get { throw WebBrowser.Unused(); } }
        public IStylesheetList Stylesheets { get { throw WebBrowser.Unused(); } }
        public string VisitedLinkColor { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public IWindow Window { get { throw WebBrowser.Unused(); } }
        public event EventHandler LoadStopped;
    }

    /// <summary>
    /// The page's html element (its OuterHTML is the whole page, as DocumentText reads and
    /// writes it) or its body element (its InnerText is the page's text).
    /// </summary>
    public class Element : Node, IElement
    {
        readonly Document document;

        public Element(Document document, string tagName)
        {
            this.document = document;
            TagName = tagName;
        }

        public string TagName { get; private set; }
        public override IDocument Owner { get { return document; } }
        public override NodeType Type { get { return NodeType.Element; } }

        public string OuterHTML
        {
            get { return TagName == "html" ? document.Html : throw WebBrowser.Unused(); }
            set { if (TagName == "html") document.Html = value; else throw WebBrowser.Unused(); }
        }
        public string InnerText
        {
            get { return document.Text; }
            set { throw WebBrowser.Unused(); }
        }
        public string OuterText { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }

        public IElement AppendChild(IElement child) { throw WebBrowser.Unused(); }
        public void Blur() { throw WebBrowser.Unused(); }
        public void Focus() { throw WebBrowser.Unused(); }
        public string GetAttribute(string name) { throw WebBrowser.Unused(); }
        public IElementCollection GetElementsByTagName(string id) { throw WebBrowser.Unused(); }
        public bool HasAttribute(string name) { throw WebBrowser.Unused(); }
        public void ScrollIntoView(bool alignWithTop) { throw WebBrowser.Unused(); }
        public void SetAttribute(string name, string value) { throw WebBrowser.Unused(); }
        public IElementCollection All { get { throw WebBrowser.Unused(); } }
        public IElementCollection Children { get { throw WebBrowser.Unused(); } }
        public int ClientHeight { get { throw WebBrowser.Unused(); } }
        public int ClientWidth { get { throw WebBrowser.Unused(); } }
        public System.IO.Stream ContentStream { get { throw WebBrowser.Unused(); } }
        public bool Disabled { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public string InnerHTML { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public int OffsetHeight { get { throw WebBrowser.Unused(); } }
        public int OffsetLeft { get { throw WebBrowser.Unused(); } }
        public IElement OffsetParent { get { throw WebBrowser.Unused(); } }
        public int OffsetTop { get { throw WebBrowser.Unused(); } }
        public int OffsetWidth { get { throw WebBrowser.Unused(); } }
        public int ScrollHeight { get { throw WebBrowser.Unused(); } }
        public int ScrollLeft { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public int ScrollTop { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public int ScrollWidth { get { throw WebBrowser.Unused(); } }
        public string Style { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
        public int TabIndex { get { throw WebBrowser.Unused(); } set { throw WebBrowser.Unused(); } }
    }
}
