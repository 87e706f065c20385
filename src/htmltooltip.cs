/*
 * Shows HTML in a fixed-size popup. The constructor builds a locked-down browser and writes the
 * markup into it, then Initialize wraps that browser in a control host, which becomes the
 * dropdown's only item.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PelraVex
{
    class htmltooltip : ToolStripDropDown
    {
        ZoomWebBrowser web;
        public htmltooltip(string html)
        {
            web = new ZoomWebBrowser();
            web.AllowNavigation = false;
            web.AllowWebBrowserDrop = false;
            web.IsWebBrowserContextMenuEnabled = false;
            web.ScrollBarsEnabled = false;
            // Loads an empty page so Document exists before OpenNew and Write replace its
            // contents.
            web.DocumentText = string.Empty;
            web.Width = 250;
            web.Height = 180;
            web.Document.OpenNew(false);
            web.Document.Write(html);
            web.SetZoom(30);
            Initialize();
        }

        public void Initialize()
        {
            this.AutoSize = false;
            var host = new ToolStripControlHost(web);
            this.Margin = Padding.Empty;
            this.Padding = Padding.Empty;
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Info);
            host.AutoSize = false;
            // With AutoSize off on both, the host and the dropdown take the browser's 250 by 180
            // size exactly.
            host.Size = web.Size;
            this.Size = web.Size;
            this.Items.Add(host);
        }
    }
}
