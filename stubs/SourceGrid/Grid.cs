// Stand-in for SourceGrid.Grid: a custom-painted grid control with fixed rows/columns, row spans, its own scroll bars, hit-testing and a row selection.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevAge.Drawing;

namespace SourceGrid
{
    public enum CellOptimizeMode { Both, ForRows, ForColumns }

    public enum GridSelectionMode { Cell, Row, Column }

    /// <summary>A row and column of the grid; negative values mean "no cell".</summary>
    public struct Position : IEquatable<Position>
    {
        public static readonly Position Empty = new Position(-1, -1);

        private readonly int row, column;

        public Position(int row, int column)
        {
            this.row = row;
            this.column = column;
        }

        public int Row { get { return row; } }
        public int Column { get { return column; } }

        public bool IsEmpty() { return row < 0 || column < 0; }

        public bool Equals(Position other) { return row == other.row && column == other.column; }
        public override bool Equals(object obj) { return obj is Position && Equals((Position)obj); }
        public override int GetHashCode() { return row * 397 ^ column; }
        public static bool operator ==(Position a, Position b) { return a.Equals(b); }
        public static bool operator !=(Position a, Position b) { return !a.Equals(b); }
        public override string ToString() { return row + ";" + column; }
    }

    public class RowInfo
    {
        private readonly Grid grid;
        private int height = 20;
        internal readonly Dictionary<int, Cells.Cell> Cells = new Dictionary<int, Cells.Cell>();

        internal RowInfo(Grid grid) { this.grid = grid; }

        public int Height { get { return height; } set { height = Math.Max(0, value); grid.SizesChanged(); } }
        public object Tag { get; set; }
    }

    public class ColumnInfo
    {
        private readonly Grid grid;
        private int width = 50;

        internal ColumnInfo(Grid grid) { this.grid = grid; }

        public int Width { get { return width; } set { width = Math.Max(0, value); grid.SizesChanged(); } }
        public object Tag { get; set; }
    }

    public class RowInfoCollection
    {
        private readonly Grid grid;
        internal readonly List<RowInfo> List = new List<RowInfo>();

        internal RowInfoCollection(Grid grid) { this.grid = grid; }

        public int Count { get { return List.Count; } }
        public RowInfo this[int index] { get { return List[index]; } }

        public void Insert(int index)
        {
            List.Insert(index, new RowInfo(grid));
            grid.SizesChanged();
        }

        public void Clear()
        {
            List.Clear();
            grid.SizesChanged();
        }

        public void SetHeight(int row, int height) { List[row].Height = height; }
    }

    public class ColumnInfoCollection
    {
        private readonly Grid grid;
        internal readonly List<ColumnInfo> List = new List<ColumnInfo>();

        internal ColumnInfoCollection(Grid grid) { this.grid = grid; }

        public int Count { get { return List.Count; } }
        public ColumnInfo this[int index] { get { return List[index]; } }

        public void Clear()
        {
            List.Clear();
            foreach (RowInfo r in grid.Rows.List) r.Cells.Clear();
            grid.SizesChanged();
        }

        public void SetWidth(int column, int width) { List[column].Width = width; }
    }

    public class Grid : Control
    {
        private readonly RowInfoCollection rows;
        private readonly ColumnInfoCollection columns;
        private readonly VScrollBar vScroll = new VScrollBar();
        private readonly HScrollBar hScroll = new HScrollBar();
        private int fixedRows, fixedColumns;
        // Scrolling goes by whole rows and columns: the first row and column shown after the fixed ones.
        private int firstRow, firstColumn;
        private int[] rowPos = new int[1], colPos = new int[1];
        private bool updating;
        private int lastAutoScroll;

        public Grid()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            rows = new RowInfoCollection(this);
            columns = new ColumnInfoCollection(this);
            Selection = new SourceGrid.Selection.RowSelection(this);
            vScroll.Visible = hScroll.Visible = false;
            vScroll.TabStop = hScroll.TabStop = false;
            vScroll.ValueChanged += (s, e) => { if (!updating) { firstRow = fixedRows + vScroll.Value; Invalidate(); } };
            hScroll.ValueChanged += (s, e) => { if (!updating) { firstColumn = fixedColumns + hScroll.Value; Invalidate(); } };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        #region Properties

        public bool EnableSort { get; set; }
        public CellOptimizeMode OptimizeMode { get; set; }
        /// <summary>
        /// Only Row changes anything in this stub: it widens the highlight to the whole row, while
        /// Column highlights a single cell, unlike SourceGrid, where Column mode selects the whole
        /// column.
        /// </summary>
        public GridSelectionMode SelectionMode { get; set; }
        public string ToolTipText { get; set; }
        /// <summary>Kept for the callers; the grid's own scroll bars do not depend on it.</summary>
        public bool AutoScroll { get; set; }

        public SourceGrid.Selection.RowSelection Selection { get; private set; }

        public RowInfoCollection Rows { get { return rows; } }
        public ColumnInfoCollection Columns { get { return columns; } }

        public int FixedRows { get { return fixedRows; } set { fixedRows = Math.Max(0, value); SizesChanged(); } }
        public int FixedColumns { get { return fixedColumns; } set { fixedColumns = Math.Max(0, value); SizesChanged(); } }

        public int RowsCount
        {
            get { return rows.Count; }
            set
            {
                while (rows.List.Count < value) rows.List.Add(new RowInfo(this));
                if (rows.List.Count > value) rows.List.RemoveRange(value, rows.List.Count - value);
                SizesChanged();
            }
        }

        public int ColumnsCount
        {
            get { return columns.Count; }
            set
            {
                while (columns.List.Count < value) columns.List.Add(new ColumnInfo(this));
                if (columns.List.Count > value)
                {
                    columns.List.RemoveRange(value, columns.List.Count - value);
                    foreach (RowInfo r in rows.List)
                        foreach (int c in new List<int>(r.Cells.Keys))
                            if (c >= value) r.Cells.Remove(c);
                }
                SizesChanged();
            }
        }

        /// <summary>The cell at a position; a position covered by a row span gives the spanning cell.</summary>
        public Cells.Cell this[int row, int column]
        {
            get
            {
                int owner;
                return GetCell(row, column, out owner);
            }
            set
            {
                RowInfo r = rows.List[row];
                ColumnInfo c = columns.List[column];
                if (value == null)
                    r.Cells.Remove(column);
                else
                {
                    value.Grid = this;
                    value.Column = c;
                    r.Cells[column] = value;
                }
                Invalidate();
            }
        }

        public Cells.Cell this[Position position] { get { return this[position.Row, position.Column]; } }

        #endregion

        #region Geometry

        private Cells.Cell GetCell(int row, int column, out int ownerRow)
        {
            ownerRow = -1;
            if (row < 0 || column < 0 || row >= rows.Count || column >= columns.Count) return null;
            Cells.Cell cell;
            for (int r = row; r >= 0; r--)
            {
                if (rows.List[r].Cells.TryGetValue(column, out cell))
                {
                    if (r + cell.RowSpan <= row) return null;
                    ownerRow = r;
                    return cell;
                }
            }
            return null;
        }

        /// <summary>Recomputes positions and scroll ranges after any size or count change.</summary>
        internal void SizesChanged()
        {
            rowPos = new int[rows.Count + 1];
            for (int i = 0; i < rows.Count; i++) rowPos[i + 1] = rowPos[i] + rows.List[i].Height;
            colPos = new int[columns.Count + 1];
            for (int i = 0; i < columns.Count; i++) colPos[i + 1] = colPos[i] + columns.List[i].Width;
            UpdateScrollBars();
            Invalidate();
        }

        private int FixedRowsCount { get { return Math.Min(fixedRows, rows.Count); } }
        private int FixedColumnsCount { get { return Math.Min(fixedColumns, columns.Count); } }
        private int FixedHeight { get { return rowPos[FixedRowsCount]; } }
        private int FixedWidth { get { return colPos[FixedColumnsCount]; } }

        /// <summary>The client area without the scroll bars.</summary>
        private Rectangle BodyArea
        {
            get
            {
                return new Rectangle(0, 0, ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0),
                                     ClientSize.Height - (hScroll.Visible ? hScroll.Height : 0));
            }
        }

        /// <summary>The first row that may be on top with the rows below it still filling the view.</summary>
        private static int MaxFirst(int[] pos, int count, int fixedCount, int avail)
        {
            if (count <= fixedCount) return fixedCount;
            for (int k = fixedCount; k < count; k++)
                if (pos[count] - pos[k] <= avail) return k;
            return count - 1;
        }

        private int MaxFirstRow { get { return MaxFirst(rowPos, rows.Count, FixedRowsCount, BodyArea.Height - FixedHeight); } }
        private int MaxFirstColumn { get { return MaxFirst(colPos, columns.Count, FixedColumnsCount, BodyArea.Width - FixedWidth); } }

        private void UpdateScrollBars()
        {
            if (updating) return;
            updating = true;
            try
            {
                Size client = ClientSize;
                bool v = false, h = false;
                for (int pass = 0; pass < 2; pass++)
                {
                    int availH = client.Height - (h ? hScroll.Height : 0) - FixedHeight;
                    int availW = client.Width - (v ? vScroll.Width : 0) - FixedWidth;
                    v = MaxFirst(rowPos, rows.Count, FixedRowsCount, availH) > FixedRowsCount;
                    h = MaxFirst(colPos, columns.Count, FixedColumnsCount, availW) > FixedColumnsCount;
                }
                vScroll.Visible = v;
                hScroll.Visible = h;
                vScroll.SetBounds(client.Width - vScroll.Width, 0, vScroll.Width, client.Height - (h ? hScroll.Height : 0));
                hScroll.SetBounds(0, client.Height - hScroll.Height, client.Width - (v ? vScroll.Width : 0), hScroll.Height);

                int maxRow = MaxFirstRow, maxColumn = MaxFirstColumn;
                firstRow = Math.Max(FixedRowsCount, Math.Min(firstRow, maxRow));
                firstColumn = Math.Max(FixedColumnsCount, Math.Min(firstColumn, maxColumn));
                SetBar(vScroll, maxRow - FixedRowsCount, firstRow - FixedRowsCount);
                SetBar(hScroll, maxColumn - FixedColumnsCount, firstColumn - FixedColumnsCount);
            }
            finally
            {
                updating = false;
            }
        }

        private static void SetBar(ScrollBar bar, int max, int value)
        {
            int large = Math.Max(1, Math.Min(5, max));
            bar.Minimum = 0;
            bar.SmallChange = 1;
            bar.LargeChange = large;
            bar.Maximum = max + large - 1;
            bar.Value = value;
        }

        /// <summary>Top of a row in client coordinates at the current scroll (fixed rows do not scroll).</summary>
        private int RowTop(int row)
        {
            return row < FixedRowsCount ? rowPos[row] : FixedHeight + rowPos[row] - rowPos[firstRow];
        }

        private int ColumnLeft(int column)
        {
            return column < FixedColumnsCount ? colPos[column] : FixedWidth + colPos[column] - colPos[firstColumn];
        }

        private Rectangle CellRectangle(int row, int column, int rowSpan)
        {
            int last = Math.Min(rows.Count, row + rowSpan);
            return new Rectangle(ColumnLeft(column), RowTop(row), columns.List[column].Width, rowPos[last] - rowPos[row]);
        }

        private static int IndexAt(int[] pos, int from, int to, int value)
        {
            for (int i = from; i < to; i++)
                if (value >= pos[i] && value < pos[i + 1]) return i;
            return -1;
        }

        /// <summary>The row and column under a client point; Position.Empty outside the cells.</summary>
        public Position PositionAtPoint(Point p)
        {
            if (!BodyArea.Contains(p)) return Position.Empty;
            int row = p.Y < FixedHeight
                ? IndexAt(rowPos, 0, FixedRowsCount, p.Y)
                : IndexAt(rowPos, firstRow, rows.Count, p.Y - FixedHeight + rowPos[firstRow]);
            int column = p.X < FixedWidth
                ? IndexAt(colPos, 0, FixedColumnsCount, p.X)
                : IndexAt(colPos, firstColumn, columns.Count, p.X - FixedWidth + colPos[firstColumn]);
            if (row < 0 || column < 0) return Position.Empty;
            return new Position(row, column);
        }

        /// <summary>The client rectangle of a cell at the current scroll (a spanning cell's whole span).</summary>
        public Rectangle PositionToRectangle(Position position)
        {
            if (position.IsEmpty() || position.Row >= rows.Count || position.Column >= columns.Count) return Rectangle.Empty;
            Cells.Cell cell;
            int span = rows.List[position.Row].Cells.TryGetValue(position.Column, out cell) ? cell.RowSpan : 1;
            return CellRectangle(position.Row, position.Column, span);
        }

        public void InvalidateCell(Position position)
        {
            Invalidate(PositionToRectangle(position));
        }

        private List<int> VisibleIndexes(int fixedCount, int first, int count, Func<int, int> start, int[] pos, int end, bool returnsPartial)
        {
            var list = new List<int>();
            for (int i = 0; i < fixedCount; i++) list.Add(i);
            for (int i = first; i < count && start(i) < end; i++)
                if (returnsPartial || i == first || start(i) + pos[i + 1] - pos[i] <= end) list.Add(i);
            return list;
        }

        /// <summary>Rows on screen now, fixed rows included, in ascending order.</summary>
        public List<int> GetVisibleRows(bool returnsPartial)
        {
            return VisibleIndexes(FixedRowsCount, firstRow, rows.Count, RowTop, rowPos, BodyArea.Bottom, returnsPartial);
        }

        public List<int> GetVisibleColumns(bool returnsPartial)
        {
            return VisibleIndexes(FixedColumnsCount, firstColumn, columns.Count, ColumnLeft, colPos, BodyArea.Right, returnsPartial);
        }

        #endregion

        #region Scrolling

        private void ScrollTo(int row, int column)
        {
            firstRow = Math.Max(FixedRowsCount, Math.Min(row, MaxFirstRow));
            firstColumn = Math.Max(FixedColumnsCount, Math.Min(column, MaxFirstColumn));
            updating = true;
            try
            {
                if (vScroll.Maximum >= firstRow - FixedRowsCount) vScroll.Value = firstRow - FixedRowsCount;
                if (hScroll.Maximum >= firstColumn - FixedColumnsCount) hScroll.Value = firstColumn - FixedColumnsCount;
            }
            finally
            {
                updating = false;
            }
            Invalidate();
        }

        /// <summary>Scrolls one row or column toward a point that lies outside the scrolling part of the grid.</summary>
        public void ScrollOnPoint(Point p)
        {
            Rectangle body = BodyArea;
            int row = firstRow, column = firstColumn;
            if (p.Y < FixedHeight) row--;
            else if (p.Y >= body.Bottom) row++;
            if (p.X < FixedWidth) column--;
            else if (p.X >= body.Right) column++;
            ScrollTo(row, column);
        }

        /// <summary>Scrolls as little as possible so that the cell is fully shown.</summary>
        public void ShowCell(Position position, bool ignored)
        {
            Rectangle body = BodyArea;
            int row = firstRow, column = firstColumn;
            if (position.Row >= FixedRowsCount && position.Row < rows.Count)
            {
                if (position.Row < row) row = position.Row;
                while (row < position.Row && FixedHeight + rowPos[position.Row + 1] - rowPos[row] > body.Bottom) row++;
            }
            if (position.Column >= FixedColumnsCount && position.Column < columns.Count)
            {
                if (position.Column < column) column = position.Column;
                while (column < position.Column && FixedWidth + colPos[position.Column + 1] - colPos[column] > body.Right) column++;
            }
            ScrollTo(row, column);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Ctrl+wheel is the form's zoom: it is left unhandled.
            if ((ModifierKeys & Keys.Control) == 0)
            {
                ScrollTo(firstRow + (e.Delta > 0 ? -3 : 3), firstColumn);
                var h = e as HandledMouseEventArgs;
                if (h != null) h.Handled = true;
            }
            base.OnMouseWheel(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            // Near the edge of the scrolling part a drag scrolls one step, so that cells off screen can be reached.
            Point p = PointToClient(new Point(e.X, e.Y));
            Rectangle body = BodyArea;
            const int edge = 12;
            if (body.Contains(p) && Environment.TickCount - lastAutoScroll > 150)
            {
                Point step = Point.Empty;
                if (p.Y >= FixedHeight && p.Y < FixedHeight + edge) step.Y = -1;
                else if (p.Y >= body.Bottom - edge) step.Y = 1;
                if (p.X >= FixedWidth && p.X < FixedWidth + edge) step.X = -1;
                else if (p.X >= body.Right - edge) step.X = 1;
                if (step != Point.Empty)
                {
                    lastAutoScroll = Environment.TickCount;
                    ScrollTo(firstRow + step.Y, firstColumn + step.X);
                }
            }
            base.OnDragOver(e);
        }

        #endregion

        #region Input and painting

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            UpdateScrollBars();
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            UpdateScrollBars();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The pressed cell becomes the active one and the grid takes the keyboard (Delete, F5).
            Focus();
            Position p = PositionAtPoint(e.Location);
            if (!p.IsEmpty()) Selection.Focus(p, true);
            base.OnMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            if (Selection.ActivePosition.IsEmpty() && rows.Count > fixedRows && columns.Count > fixedColumns)
                Selection.ActivePosition = new Position(fixedRows, fixedColumns);
            base.OnGotFocus(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle body = BodyArea;
            int fh = Math.Min(FixedHeight, body.Height), fw = Math.Min(FixedWidth, body.Width);
            List<int> visibleRows = GetVisibleRows(true), visibleColumns = GetVisibleColumns(true);
            List<int> fixedR = visibleRows.FindAll(r => r < FixedRowsCount), scrollR = visibleRows.FindAll(r => r >= FixedRowsCount);
            List<int> fixedC = visibleColumns.FindAll(c => c < FixedColumnsCount), scrollC = visibleColumns.FindAll(c => c >= FixedColumnsCount);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                PaintRegion(cache, scrollR, scrollC, new Rectangle(fw, fh, body.Width - fw, body.Height - fh));
                PaintRegion(cache, scrollR, fixedC, new Rectangle(0, fh, fw, body.Height - fh));
                PaintRegion(cache, fixedR, scrollC, new Rectangle(fw, 0, body.Width - fw, fh));
                PaintRegion(cache, fixedR, fixedC, new Rectangle(0, 0, fw, fh));
            }
            e.Graphics.ResetClip();
        }

        private void PaintRegion(GraphicsCache cache, List<int> regionRows, List<int> regionColumns, Rectangle clip)
        {
            if (clip.Width <= 0 || clip.Height <= 0) return;
            Graphics g = cache.Graphics;
            var painted = new HashSet<Cells.Cell>();
            Position selected = Selection.SelectedPosition;
            foreach (int row in regionRows)
            {
                foreach (int column in regionColumns)
                {
                    int owner;
                    Cells.Cell cell = GetCell(row, column, out owner);
                    if (cell == null || !painted.Add(cell)) continue;
                    Rectangle r = CellRectangle(owner, column, cell.RowSpan);
                    Rectangle visible = Rectangle.Intersect(clip, r);
                    if (visible.Width <= 0 || visible.Height <= 0) continue;
                    g.SetClip(visible);
                    cell.View.Draw(cache, r, cell);
                    // The selection covers the whole row (SelectionMode Row), or the one cell.
                    bool inSelection = owner == selected.Row && cell.RowSpan == 1
                                       && (SelectionMode == GridSelectionMode.Row || column == selected.Column);
                    if (!selected.IsEmpty() && inSelection)
                        g.FillRectangle(cache.BrushsCache.GetBrush(Color.FromArgb(60, SystemColors.Highlight)), r);
                }
            }
            g.ResetClip();
        }

        #endregion
    }
}

namespace SourceGrid.Selection
{
    /// <summary>Single selection: the active cell (kept for the keyboard) and the highlighted one.</summary>
    public class RowSelection
    {
        private readonly Grid grid;

        internal RowSelection(Grid grid)
        {
            this.grid = grid;
            ActivePosition = Position.Empty;
            SelectedPosition = Position.Empty;
        }

        /// <summary>
        /// Never read in this stub, so the selection holds one position at most, unlike SourceGrid,
        /// where this setting lets several cells or ranges be selected at once.
        /// </summary>
        public bool EnableMultiSelection { get; set; }

        public Position ActivePosition { get; internal set; }

        internal Position SelectedPosition { get; private set; }

        /// <summary>
        /// resetSelection is ignored in this stub: the new position always replaces the old one. In
        /// SourceGrid, passing false keeps the cells already selected.
        /// </summary>
        public bool Focus(Position position, bool resetSelection)
        {
            if (position.IsEmpty() || position.Row >= grid.RowsCount || position.Column >= grid.ColumnsCount) return false;
            ActivePosition = position;
            SelectedPosition = position;
            grid.Invalidate();
            return true;
        }

        /// <summary>Clears the highlight; the active cell stays for the keyboard.</summary>
        public void ResetSelection(bool maintainFocus)
        {
            // maintainFocus is ignored in this stub, so ActivePosition always stays. In
            // SourceGrid, false clears the focused cell as well.
            SelectedPosition = Position.Empty;
            grid.Invalidate();
        }
    }
}
