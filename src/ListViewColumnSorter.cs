using System.Collections;
using System.Windows.Forms;

// Implements the manual sorting of items by columns.
public class ListViewColumnSorter : IComparer
{
    int ColumnToSort;

    SortOrder OrderOfSort;

    // Case insensitive comparer object
    CaseInsensitiveComparer ObjectCompare;

    // Initializes a new instance of the <see cref="ListViewColumnSorter"/> class.
    public ListViewColumnSorter()
    {
        // Initialize the column to '0'.
        ColumnToSort = 0;

        // Initialize the sort order to 'none'.
        OrderOfSort = SortOrder.None;

        // Initialize the CaseInsensitiveComparer object.
        ObjectCompare = new CaseInsensitiveComparer();
    }

    // This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
    public int Compare(object x, object y)
    {
        // Items must be ListViewItems that have a subitem at SortColumn, or the cast or the index
        // throws.
        int compareResult;
        ListViewItem listviewX, listviewY;

        // Cast the objects to be compared to ListViewItem objects
        listviewX = (ListViewItem)x;
        listviewY = (ListViewItem)y;

        // Compare the two items
        compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);

        // Calculate correct return value based on object comparison
        if (OrderOfSort == SortOrder.Ascending)
        {
            // Ascending sort is selected, return normal result of compare operation
            return compareResult;
        }
        else if (OrderOfSort == SortOrder.Descending)
        {
            // Descending sort is selected, return negative result of compare operation
            return (-compareResult);
        }
        else
        {
            // Return '0' to indicate they are equal
            return 0;
        }
    }

    // Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
    public int SortColumn
    {
        // The value is not range-checked against the item's subitems.
        set
        {
            ColumnToSort = value;
        }
        get
        {
            return ColumnToSort;
        }
    }

    // Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
    public SortOrder Order
    {
        set
        {
            OrderOfSort = value;
        }
        get
        {
            return OrderOfSort;
        }
    }
}
