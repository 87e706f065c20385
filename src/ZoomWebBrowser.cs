using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// A WebBrowser whose page can be shown smaller or larger. The zoom is applied to the body of
    /// the document already written, so SetZoom is called after the page is in place.
    /// </summary>
    public class ZoomWebBrowser : WebBrowser
    {
        public void SetZoom(int percent)
        {
            if (Document != null && Document.Body != null)
                Document.Body.Style = string.Format("zoom: {0}%", percent);
        }
    }
}
