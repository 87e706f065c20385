using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace PelraVex
{
    /// <summary>
    /// Drag cursors that carry the picture of the dragged tablet. StartDragging builds the three
    /// cursors (move, copy, no drop) from the picture with the hot spot where the tablet was
    /// grabbed; the grid's GiveFeedback handler picks one of them by the drag effect.
    /// </summary>
    public static class DragUtils
    {
        public static Cursor DragCursorMove { get; private set; } = Cursors.Default;
        public static Cursor DragCursorCopy { get; private set; } = Cursors.Default;
        public static Cursor DragCursorNo { get; private set; } = Cursors.No;

        public static void StartDragging(Image img, int hotX, int hotY)
        {
            DragCursorMove = MakeCursor(img, hotX, hotY, DragDropEffects.Move);
            DragCursorCopy = MakeCursor(img, hotX, hotY, DragDropEffects.Copy);
            DragCursorNo = MakeCursor(img, hotX, hotY, DragDropEffects.None);
        }

        /// <summary>
        /// The picture, faded, with an arrow at the hot spot and the effect's sign beside it
        /// (a plus for copy, a barred circle for no drop). A cursor is kept under 256 pixels each way (a .cur entry stores its size in a byte).
        /// </summary>
        private static Cursor MakeCursor(Image img, int hotX, int hotY, DragDropEffects effect)
        {
            // Whole bytes per row: Mono's X11 cursors need a width that is a multiple of 8.
            int width = Math.Min(248, (Math.Max(img.Width, hotX + 32) + 7) / 8 * 8);
            int height = Math.Min(248, (Math.Max(img.Height, hotY + 32) + 7) / 8 * 8);
            hotX = Math.Max(0, Math.Min(hotX, width - 1));
            hotY = Math.Max(0, Math.Min(hotY, height - 1));

            using (var bmp = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    var faded = new System.Drawing.Imaging.ColorMatrix { Matrix33 = 0.6f };
                    using (var attributes = new System.Drawing.Imaging.ImageAttributes())
                    {
                        attributes.SetColorMatrix(faded);
                        g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height), 0, 0, img.Width, img.Height, GraphicsUnit.Pixel, attributes);
                    }

                    Point[] arrow = { new Point(hotX, hotY), new Point(hotX, hotY + 16), new Point(hotX + 4, hotY + 12),
                                      new Point(hotX + 7, hotY + 18), new Point(hotX + 9, hotY + 17), new Point(hotX + 6, hotY + 11),
                                      new Point(hotX + 11, hotY + 11) };
                    g.FillPolygon(Brushes.White, arrow);
                    g.DrawPolygon(Pens.Black, arrow);

                    var sign = new Rectangle(hotX + 12, hotY + 16, 12, 12);
                    if (effect == DragDropEffects.Copy)
                    {
                        g.FillRectangle(Brushes.White, sign);
                        g.DrawRectangle(Pens.Black, sign);
                        g.DrawLine(Pens.Black, sign.Left + 3, sign.Top + 6, sign.Right - 3, sign.Top + 6);
                        g.DrawLine(Pens.Black, sign.Left + 6, sign.Top + 3, sign.Left + 6, sign.Bottom - 3);
                    }
                    else if (effect == DragDropEffects.None)
                    {
                        using (var red = new Pen(Color.Red, 2))
                        {
                            g.FillEllipse(Brushes.White, sign);
                            g.DrawEllipse(red, sign);
                            g.DrawLine(red, sign.Left + 2, sign.Top + 2, sign.Right - 2, sign.Bottom - 2);
                        }
                    }
                }
                return new Cursor(CursorFile(bmp, hotX, hotY));
            }
        }

        /// <summary>A .cur file (one 32-bit image with its hot spot) in memory.</summary>
        private static Stream CursorFile(Bitmap bmp, int hotX, int hotY)
        {
            int w = bmp.Width, h = bmp.Height;
            int maskStride = ((w + 31) / 32) * 4;
            int imageSize = 40 + w * h * 4 + maskStride * h;

            var ms = new MemoryStream();
            var bw = new BinaryWriter(ms);
            bw.Write((short)0); bw.Write((short)2); bw.Write((short)1);
            bw.Write((byte)w); bw.Write((byte)h);
            bw.Write((byte)0); bw.Write((byte)0);
            bw.Write((short)hotX); bw.Write((short)hotY);
            bw.Write(imageSize); bw.Write(6 + 16);

            bw.Write(40); bw.Write(w); bw.Write(h * 2); bw.Write((short)1); bw.Write((short)32);
            bw.Write(0); bw.Write(w * h * 4); bw.Write(0); bw.Write(0); bw.Write(0); bw.Write(0);
            for (int y = h - 1; y >= 0; y--)
                for (int x = 0; x < w; x++)
                    bw.Write(bmp.GetPixel(x, y).ToArgb());
            // AND mask: a pixel is transparent where its alpha is low.
            for (int y = h - 1; y >= 0; y--)
            {
                var row = new byte[maskStride];
                for (int x = 0; x < w; x++)
                    if (bmp.GetPixel(x, y).A < 64) row[x / 8] |= (byte)(0x80 >> (x % 8));
                bw.Write(row);
            }
            bw.Flush();
            ms.Position = 0;
            return ms;
        }
    }
}
