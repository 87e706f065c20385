// Stand-in for the DevAge.Drawing part of SourceGrid: border lines, alignment and the GDI text element that cells draw with.
using System.Collections.Generic;
using System.Drawing;

namespace DevAge.Drawing
{
    public enum ContentAlignment
    {
        TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight
    }

    public struct BorderLine
    {
        public Color Color;
        public float Width;

        public BorderLine(Color color, float width)
        {
            Color = color;
            Width = width;
        }

        /// <summary>Drawn width in whole pixels: any line thinner than a pixel is a hairline.</summary>
        internal int PixelWidth { get { return Width <= 0 || Color.A == 0 ? 0 : System.Math.Max(1, (int)System.Math.Round(Width)); } }
    }

    public struct RectangleBorder
    {
        public BorderLine Top, Bottom, Left, Right;

        public RectangleBorder(BorderLine all) : this(all, all, all, all) { }

        public RectangleBorder(BorderLine top, BorderLine bottom, BorderLine left, BorderLine right)
        {
            Top = top; Bottom = bottom; Left = left; Right = right;
        }

        internal void Draw(Graphics g, Rectangle r)
        {
            Fill(g, Top, new Rectangle(r.X, r.Y, r.Width, Top.PixelWidth));
            Fill(g, Bottom, new Rectangle(r.X, r.Bottom - Bottom.PixelWidth, r.Width, Bottom.PixelWidth));
            Fill(g, Left, new Rectangle(r.X, r.Y, Left.PixelWidth, r.Height));
            Fill(g, Right, new Rectangle(r.Right - Right.PixelWidth, r.Y, Right.PixelWidth, r.Height));
        }

        private static void Fill(Graphics g, BorderLine line, Rectangle r)
        {
            if (line.PixelWidth == 0) return;
            using (var b = new SolidBrush(line.Color)) g.FillRectangle(b, r);
        }
    }

    public class BrushsCache
    {
        private readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();

        public Brush GetBrush(Color color)
        {
            Brush b;
            if (!brushes.TryGetValue(color, out b)) brushes[color] = b = new SolidBrush(color);
            return b;
        }

        internal void Clear()
        {
            foreach (var b in brushes.Values) b.Dispose();
            brushes.Clear();
        }
    }

    /// <summary>The Graphics of one paint with the brushes made during it.</summary>
    public class GraphicsCache : System.IDisposable
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
            BrushsCache = new BrushsCache();
        }

        public Graphics Graphics { get; private set; }
        public BrushsCache BrushsCache { get; private set; }

        public void Dispose() { BrushsCache.Clear(); }
    }
}

namespace DevAge.Drawing.VisualElements
{
    /// <summary>Draws a cell's text with GDI+; the grid fills Value, Font and ForeColor before each Draw.</summary>
    public class TextGDI
    {
        public TextGDI()
        {
            StringFormat = new StringFormat();
            ForeColor = Color.Black;
        }

        public string Value { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public StringFormat StringFormat { get; set; }

        internal void Draw(GraphicsCache graphics, RectangleF area)
        {
            OnDraw(graphics, area);
        }

        protected virtual void OnDraw(GraphicsCache graphics, RectangleF area)
        {
            graphics.Graphics.DrawString(Value, Font, graphics.BrushsCache.GetBrush(ForeColor), area, StringFormat);
        }
    }
}

namespace DevAge.Drawing.HeaderBackgrounds
{
    /// <summary>Header backgrounds are painted by the header views; nothing else is needed here.</summary>
    public interface IHeaderBackground { }
}
