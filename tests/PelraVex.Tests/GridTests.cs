/*
 * Checks the table window's grid: rows after the header come in groups of three per day. Each hour
 * row's first cell carries that day's object as its Tag, and the day cell spans the rows of its
 * group. After zooming and scrolling, hit tests must map points to the scrolled rows, and a drop
 * onto such a cell must assign a tablet's day and hour. Both tests build a TabloWindow over
 * TestData.Tablo() and dispose it in a using block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SourceGrid;
using Xunit;

namespace PelraVex.Tests
{
    /// <summary>The grid of the table window (SourceGrid stand-in) as FormTablo builds and uses it.</summary>
    public class GridTests
    {
        [Fact]
        public void EveryHourRowOfADayResolvesToItsDayHeader()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                tablo_t t = w.Tablo;
                for (int row = 1; row < w.Grid.RowsCount; row++)
                    Assert.Same(t.Gunler[(row - 1) / 3], w.Grid[row, 0].Tag);
                // The day cell of rows 4–6 must start at the top of the hour cell in row 4 and end
                // at the bottom of the one in row 6.
                Rectangle day = w.Grid.PositionToRectangle(new Position(4, 0));
                Assert.Equal(w.Grid.PositionToRectangle(new Position(4, 1)).Top, day.Top);
                Assert.Equal(w.Grid.PositionToRectangle(new Position(6, 1)).Bottom, day.Bottom);
            }
        }

        [Fact]
        public void AfterScrollingPointsHitTheScrolledRowsAndADropLandsThere()
        {
            using (var w = new TabloWindow(TestData.Tablo()))
            {
                Grid g = w.Grid;
                // Runs the zoom handler ten times before scrolling is tried.
                for (int i = 0; i < 10; i++) w.Call("toolStripButtonZoom_Click", null, EventArgs.Empty);
                int fixedWidth = g.Columns[0].Width + g.Columns[1].Width;
                // Each call scrolls at a point just below the grid's bottom edge, right after the
                // two fixed columns; three calls must leave header row 0 fixed with row 4 first
                // after it.
                for (int i = 0; i < 3; i++) g.ScrollOnPoint(new Point(fixedWidth, g.Height + 1));
                Assert.Equal(new[] { 0, 4 }, g.GetVisibleRows(false).Take(2));

                // A point just under the header row and right of the fixed columns, which after
                // the scroll lies in row 4, column 2.
                Point below = new Point(fixedWidth + 5, g.Rows[0].Height + 5);
                Assert.Equal(new Position(4, 2), g.PositionAtPoint(below));
                Assert.Equal(new Position(0, 2), g.PositionAtPoint(new Point(below.X, 5)));
                // Column 0 at that height is the day cell of row 4, which belongs to Gunler[1].
                Assert.Same(w.Tablo.Gunler[1], g[g.PositionAtPoint(new Point(5, below.Y))].Tag);
                // Near the right edge of the client area no cell is hit, so the position is empty.
                Assert.True(g.PositionAtPoint(new Point(g.ClientSize.Width - 2, below.Y)).IsEmpty());

                tablet_t tb = w.Tablo.Tabletler[1];
                // Row 5 is day 1 by the (row - 1) / 3 rule, and column 2 must give Saatler[1]; the
                // drop must report Move and write both indexes into the tablet.
                Assert.Equal(DragDropEffects.Move, w.Drop(tb, 5, 2));
                Assert.Equal(w.Tablo.Gunler[1].Index, tb.GunIndex);
                Assert.Equal(w.Tablo.Saatler[1].Index, tb.SaatIndex);
            }
        }
    }
}
