using System.Collections;
using System.Windows.Forms;

namespace Velsarex.MXO.Blipper
{
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		/// <summary>Specifies the column to be sorted</summary>
		private int columnToSort;
		/// <summary>Specifies the order in which to sort (i.e. 'Ascending').</summary>
		private SortOrder orderOfSort;
		/// <summary>Case insensitive comparer object</summary>
		private CaseInsensitiveComparer objectCompare;

		#region Properties
		/// <summary>Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').</summary>
		public int SortColumn
		{
			set { columnToSort = value; }
			get { return columnToSort; }
		}

		/// <summary>Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').</summary>
		public SortOrder Order
		{
			set { orderOfSort = value; }
			get { return orderOfSort; }
		}
		#endregion

		/// <summary>
		/// The order starts as None, so Compare returns 0 for every pair until a column is clicked.
		/// The list keeps the collection's order until then.
		/// </summary>
		public ListViewColumnSorter()
		{
			// Initialize the column to '0'
			columnToSort = 0;

			// Initialize the sort order to 'none'
			orderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer object
			objectCompare = new CaseInsensitiveComparer();
		}

		/// <summary>This method is inherited from the IComparer interface.  It compares the two objects
		/// passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'.</returns>
		public int Compare (object x, object y)
		{
			// Values are compared as case-insensitive text, not as numbers. For example,
			// coordinate "100" sorts before "20", and "-5" sorts before "-10".
			int compareResult;
			ListViewItem listviewX, listviewY;

			// Cast the objects to be compared to ListViewItem objects
			listviewX = (ListViewItem)x;
			// Every item must have a subitem at the sort column. Rows from addBlipToList have five
			// columns, indexed 0 to 4.
			listviewY = (ListViewItem)y;

			// Compare the two items
			compareResult = objectCompare.Compare(listviewX.SubItems[columnToSort].Text, listviewY.SubItems[columnToSort].Text);

			// Calculate correct return value based on object comparison
			if (orderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			}
			else if (orderOfSort == SortOrder.Descending)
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
	}
}
