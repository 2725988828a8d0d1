using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Garvevio.Common;

public class ListViewColumnSorter : IComparer
{
    /// <summary>
    /// Specifies the column to be sorted
    /// </summary>
    public int ColumnToSort;
    /// <summary>
    /// Specifies the order in which to sort (i.e. 'Ascending').
    /// </summary>
    public System.Windows.Forms.SortOrder OrderOfSort;
    /// <summary>
    /// Case insensitive comparer object
    /// </summary>
    public System.Collections.CaseInsensitiveComparer ObjectCompare;

    /// <summary>
    /// Class constructor.  Initializes various elements
    /// </summary>
    public ListViewColumnSorter()
    {
        // Initialize the column to '0'
        ColumnToSort = 0;


        // Initialize the sort order to 'none'
        OrderOfSort = System.Windows.Forms.SortOrder.None;

        // Initialize the CaseInsensitiveComparer object
        ObjectCompare = new System.Collections.CaseInsensitiveComparer();
    }

    /// <summary>
    /// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
    /// </summary>
    /// <param name="x">First object to be compared</param>
    /// <param name="y">Second object to be compared</param>
    /// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater    than 'y'</returns>
    public int Compare(object x, object y)
    {
        int compareResult = 0;
        try
        {
            ListViewItem listviewX, listviewY;

            // Cast the objects to be compared to ListViewItem objects
            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            // Perform the comparison and return the result
            if (IsNumeric(listviewX.SubItems[ColumnToSort].Text) && IsNumeric(listviewY.SubItems[ColumnToSort].Text))
            {
                // Reached only when both cells pass IsNumeric; ParseListItemString reads the
                // digits after the last '{' in the sub-item's ToString() text, and any parse
                // failure drops to the catch with compareResult still 0.
                decimal row1 = ParseListItemString(listviewX.SubItems[ColumnToSort].ToString());
                decimal row2 = ParseListItemString(listviewY.SubItems[ColumnToSort].ToString());
                if (row1 < row2)
                {
                    compareResult = -1;
                }
                else if (row1 == row2)
                {
                    compareResult = 0;
                }
                else
                {
                    compareResult = 11;
                }
            }
            else if (IsDate(listviewX.SubItems[ColumnToSort].Text) && IsDate(listviewY.SubItems[ColumnToSort].Text))
            {
                // Both texts already passed IsDate, which uses the same DateTime.Parse with the
                // current culture, so these parses match that check.
                DateTime DateX = DateTime.Parse(listviewX.SubItems[ColumnToSort].Text);
                DateTime DateY = DateTime.Parse(listviewY.SubItems[ColumnToSort].Text);

                compareResult = DateTime.Compare(DateX, DateY);

            }
            else
            {
                // Fallback when the two cells are not both numbers or both dates, such as one
                // number and one text; the comparison ignores case.
                compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text,
                                    listviewY.SubItems[ColumnToSort].Text);
            }
        }
        catch (Exception)
        {
            try
            {
                compareResult = ObjectCompare.Compare(((ListViewItem)x).SubItems[ColumnToSort].Text,
                                    ((ListViewItem)y).SubItems[ColumnToSort].Text);
            }
            catch (Exception)
            {
            }
        }

        // The direction is applied after the comparison, so each branch above gives an ascending
        // result and Descending simply negates it.
        if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
        {
            //Ascending sort is selected, return normal result of compare operation
            return compareResult;
        }
        else if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
        {
            //Descending sort is selected, return negative result of compare operation
            return (-compareResult);
        }
        else
        {
            // With SortOrder.None every pair compares equal.
            return 0;
        }
    }

    /// <summary>
    /// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
    /// </summary>
    public int SortColumn
    {
        set
        {
            ColumnToSort = value;
        }
        get
        {
            return ColumnToSort;
        }
    }


    /// <summary>
    /// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
    /// </summary>
    public System.Windows.Forms.SortOrder Order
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
    private bool IsNumeric(string anyString)
    {
        if (anyString == null)
        {
            anyString = "";
        }
        if (anyString.Length > 0)
        {
            double dummyOut = new double();
            // Numbers are tested with en-US separators and NumberStyles.Any, so "1,250.50" counts
            // as numeric while a comma decimal does not.
            System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(
                "en-US", true);
            // Currently we are assuming the only acceptable format is number
            return Double.TryParse(anyString, System.Globalization.NumberStyles.Any,
                cultureInfo.NumberFormat, out dummyOut);
        }
        else
        {
            return false;
        }
    }
    private bool IsDate(string anyString)
    {
        if (anyString == null)
        {
            anyString = "";
        }
        if (anyString.Length > 0)
        {
            try
            {
                DateTime anyDate = DateTime.Parse(anyString);
            }
            catch (Exception)
            { return false; }
            return true;
        }
        else
        {
            return false;
        }
    }
    private decimal ParseListItemString(string x)
    {
        int TailZeros = 0;
        // Scans backwards to the last '{'; TailZeros ends as the count of characters after it. For
        // "x{12}" it is 3, and Substring(2, 2) yields "12", the digits inside the braces.
        int current = x.Length - 1;
        while (current >= 0)
        {
            if (x[current] == '{')
            {
                break;
            }
            current--;
            TailZeros++;
        }
        return decimal.Parse(x.Substring((x.Length - TailZeros), TailZeros - 1),
            System.Globalization.NumberStyles.Any,
            new System.Globalization.CultureInfo("en-US", true).NumberFormat);
    }

}
