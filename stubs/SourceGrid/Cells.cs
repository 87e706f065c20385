// Stand-in for SourceGrid's cells and cell views: a cell holds a value, a tag, an image and a view that paints it.
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;

namespace SourceGrid.Cells
{
    /// <summary>A data cell. The grid ties it to its column when it is placed.</summary>
    public class Cell
    {
        private object value;
        private Views.Cell view;
        private Image image;
        private int rowSpan = 1;

        public Cell(object value)
        {
            this.value = value;
            view = CreateView();
        }

        protected virtual Views.Cell CreateView() { return new Views.Cell(); }

        internal Grid Grid { get; set; }

        public object Tag { get; set; }

        public object Value { get { return value; } set { this.value = value; Invalidate(); } }

        /// <summary>Views may be shared between cells and changed later, so the grid reads them at paint time.</summary>
        public Views.Cell View { get { return view; } set { view = value ?? CreateView(); Invalidate(); } }

        public Image Image { get { return image; } set { image = value; Invalidate(); } }

        /// <summary>Number of rows this cell covers, downwards from its own row.</summary>
        public int RowSpan
        {
            get { return rowSpan; }
            set { rowSpan = System.Math.Max(1, value); Invalidate(); }
        }

        public ColumnInfo Column { get; internal set; }

        internal string DisplayText { get { return value == null ? null : value.ToString(); } }

        private void Invalidate()
        {
            if (Grid != null) Grid.Invalidate();
        }
    }

    public class ColumnHeader : Cell
    {
        public ColumnHeader(object value) : base(value) { }
        protected override Views.Cell CreateView() { return new Views.ColumnHeader(); }
    }

    public class RowHeader : Cell
    {
        public RowHeader(object value) : base(value) { }
        protected override Views.Cell CreateView() { return new Views.RowHeader(); }
    }
}

namespace SourceGrid.Cells.Views
{
    /// <summary>How a cell looks: colours, font, border, alignment; draws the cell into its rectangle.</summary>
    public class Cell
    {
        private Font font;

        public Cell()
        {
            BackColor = Color.White;
            ForeColor = Color.Black;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleLeft;
            ImageAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
            WordWrap = false;
        }

        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; } }
        public RectangleBorder Border { get; set; }
        public DevAge.Drawing.ContentAlignment TextAlignment { get; set; }
        public DevAge.Drawing.ContentAlignment ImageAlignment { get; set; }
        public bool ImageStretch { get; set; }
        public bool WordWrap { get; set; }

        /// <summary>When set, draws the text instead of the plain drawer (e.g. rotated text).</summary>
        public DevAge.Drawing.VisualElements.TextGDI ElementText { get; set; }

        internal void Draw(GraphicsCache cache, Rectangle r, SourceGrid.Cells.Cell cell)
        {
            Graphics g = cache.Graphics;
            // An opaque base first: BackColor may be translucent (cells dimmed during a drag).
            g.FillRectangle(Brushes.White, r);
            if (BackColor.A > 0) g.FillRectangle(cache.BrushsCache.GetBrush(BackColor), r);

            Image image = cell.Image;
            if (image != null)
            {
                Rectangle ir = ImageStretch ? r : Align(ImageAlignment, r, image.Size);
                g.DrawImage(image, ir);
            }

            string text = cell.DisplayText;
            if (!string.IsNullOrEmpty(text))
            {
                RectangleF area = Rectangle.Inflate(r, -2, -2);
                if (ElementText != null)
                {
                    ElementText.Value = text;
                    ElementText.Font = Font;
                    ElementText.ForeColor = ForeColor;
                    ElementText.Draw(cache, area);
                }
                else
                {
                    using (var format = new StringFormat())
                    {
                        format.Alignment = Horizontal(TextAlignment);
                        format.LineAlignment = Vertical(TextAlignment);
                        if (!WordWrap) format.FormatFlags |= StringFormatFlags.NoWrap;
                        g.DrawString(text, Font, cache.BrushsCache.GetBrush(ForeColor), area, format);
                    }
                }
            }

            Border.Draw(g, r);
        }

        private static StringAlignment Horizontal(DevAge.Drawing.ContentAlignment a)
        {
            int i = (int)a % 3;
            return i == 0 ? StringAlignment.Near : i == 1 ? StringAlignment.Center : StringAlignment.Far;
        }

        private static StringAlignment Vertical(DevAge.Drawing.ContentAlignment a)
        {
            int i = (int)a / 3;
            return i == 0 ? StringAlignment.Near : i == 1 ? StringAlignment.Center : StringAlignment.Far;
        }

        private static Rectangle Align(DevAge.Drawing.ContentAlignment a, Rectangle r, Size s)
        {
            int h = (int)a % 3, v = (int)a / 3;
            int x = h == 0 ? r.X : h == 1 ? r.X + (r.Width - s.Width) / 2 : r.Right - s.Width;
            int y = v == 0 ? r.Y : v == 1 ? r.Y + (r.Height - s.Height) / 2 : r.Bottom - s.Height;
            return new Rectangle(x, y, s.Width, s.Height);
        }
    }

    /// <summary>Header look: grey fill and a raised border.</summary>
    public class Header : Cell
    {
        public static RectangleBorder DefaultBorder = new RectangleBorder(
            new BorderLine(Color.White, 1), new BorderLine(Color.Gray, 1),
            new BorderLine(Color.White, 1), new BorderLine(Color.Gray, 1));

        public Header()
        {
            BackColor = SystemColors.Control;
            Border = DefaultBorder;
            TextAlignment = DevAge.Drawing.ContentAlignment.MiddleCenter;
        }
    }

    public class ColumnHeader : Header { }

    public class RowHeader : Header { }
}

namespace SourceGrid.Cells.Editors
{
    /// <summary>The cells of this program are not edited in place.</summary>
    public interface IEditor { }
}

namespace SourceGrid.Cells.Controllers
{
    /// <summary>The grid raises the standard Control events; no per-cell controllers are needed.</summary>
    public interface IController { }
}

namespace SourceGrid.Cells.Renderers
{
    /// <summary>Cells are drawn by their views.</summary>
    public interface IRenderer { }
}
