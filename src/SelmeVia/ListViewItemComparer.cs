/*
 * Orders two ListViewItem objects by the text of the sub-item in one column, using
 * culture-sensitive String.Compare. Descending order swaps the arguments instead of negating the
 * result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelmeVia
{
	class ListViewItemComparer : System.Collections.IComparer
	{
		private int columnIndex;
		private System.Windows.Forms.SortOrder sortOrder;
		public int ColumnIndex { get { return columnIndex; } }
		public System.Windows.Forms.SortOrder SortOrder { get { return sortOrder; } }

		public ListViewItemComparer ( int columnIndex, System.Windows.Forms.SortOrder sortOrder )
		{
			this.columnIndex = columnIndex;
			this.sortOrder = sortOrder;
		}

		/// <summary>
		/// Both arguments must be ListViewItem instances with more than columnIndex sub-items, or
		/// the cast or indexer throws.
		/// </summary>
		public int Compare ( object x, object y )
		{
			switch( sortOrder )
			{
				case SortOrder.Ascending:
					return String.Compare ( ((System.Windows.Forms.ListViewItem)x).SubItems[columnIndex].Text,
                        ((System.Windows.Forms.ListViewItem)y).SubItems[columnIndex].Text );
				case SortOrder.Descending:
					return String.Compare ( ((System.Windows.Forms.ListViewItem)y).SubItems[columnIndex].Text,
                        ((System.Windows.Forms.ListViewItem)x).SubItems[columnIndex].Text );
				// SortOrder.None lands here and returns 0, so every pair of items compares as
				// equal.
				default:
					return 0;
			}
		}
	}
}
