/*
 * Draws a grid cell's text turned by Angle degrees about the centre of its area, as a text element
 * used by FormTablo.
 */
using System.Drawing;
using DevAge.Drawing;
using DevAge.Drawing.VisualElements;

namespace PelraVex
{
    public partial class FormTablo
    {
        private class RotatedText : TextGDI
        {
            public float Angle;

            public RotatedText(float angle)
            {
                this.Angle = angle;
            }

            #region [ OnDraw ]
            protected override void OnDraw(GraphicsCache graphics, RectangleF area)
            {
                // Restoring this state in the finally block keeps the transform and rendering hint
                // set below from reaching later drawing, even when DrawString throws.
                System.Drawing.Drawing2D.GraphicsState state = graphics.Graphics.Save();

                try
                {
                    float radHalfWidth = area.Width / 2f;
                    float radHalfHeight = area.Height / 2f;

                    graphics.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // The origin sits at the area's centre, both alignments are centred and the
                    // text is drawn at (0, 0), so the text stays centred on the cell while it
                    // turns; RotateTransform takes degrees, clockwise.
                    graphics.Graphics.TranslateTransform(area.X + radHalfWidth, area.Y + radHalfHeight);
                    graphics.Graphics.RotateTransform(this.Angle);
                    this.StringFormat.Alignment = System.Drawing.StringAlignment.Center;
                    this.StringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
                    graphics.Graphics.DrawString(this.Value, this.Font, graphics.BrushsCache.GetBrush(this.ForeColor), 0f, 0.0f, this.StringFormat);
                }
                finally
                {
                    graphics.Graphics.Restore(state);
                }
            }
            #endregion
        }
    }
}
