using System.Windows.Forms;

namespace PelraVex
{
    // helper class for dragging and dropping class rows on table editor
    public class DataGridRowDragDropInfo
    {
        /// <summary>
        /// Wraps the grid row that is dragged, as the payload of the drag.
        /// </summary>
        public DataGridRowDragDropInfo(DataGridViewRow control)
        {
            this.Control = control;
        }
        public DataGridViewRow Control { get; private set; }
    }
}
