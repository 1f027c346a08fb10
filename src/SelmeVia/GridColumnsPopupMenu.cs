/*
 * A right-click menu that lists a GridView's columns with check marks and toggles a column's
 * visibility when its item is clicked. Setting GridView hooks the grid's MouseUp, a right-button
 * release over a column header shows the menu, and each opening rebuilds the items from the
 * current columns. Each item carries its column in Tag for the click handler.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views;
using System.ComponentModel;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace SelmeVia
{
    /// <summary>
    /// Context menu for grid to show and hide grid's columns
    /// </summary>
    public class GridColumnsPopupMenu : ContextMenuStrip
    {
        DevExpress.XtraGrid.Views.Grid.GridView _GridView;
        /// <summary>
        /// Gets or sets GridView that should be controlled by the context menu using mouse
        /// </summary>
        public DevExpress.XtraGrid.Views.Grid.GridView GridView
        {
            get { return _GridView; }
            set
            {
                // At design time no handler is hooked; setting null detaches the handler from the
                // current grid.
                if (!DesignMode)
                {
                    if (value != null)
                    {
                        value.MouseUp += new MouseEventHandler(grid_MouseUp);
                    }
                    else
                        if (_GridView != null)
                        _GridView.MouseUp -= grid_MouseUp;
                }
                _GridView = value;
            }
        }

        protected override void OnOpening(CancelEventArgs e)
        {
            CreateItems();
            
            // The args may arrive cancelled because the menu held no items before the rebuild;
            // resetting Cancel lets it open with the new items.
            e.Cancel = false;

            base.OnOpening(e);
        }

        void CreateItems()
        {
            Items.Clear();
            if (!DesignMode && _GridView!=null)
            {
                ToolStripMenuItem i;
                // Columns hidden from the customization form get no item, so this menu cannot
                // change their visibility.
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in _GridView.Columns)
                    if (col.OptionsColumn.ShowInCustomizationForm)
                    {
                        i = new ToolStripMenuItem(col.GetCaption());
                        i.Tag = col;
                        i.Checked = col.Visible;
                        i.Click += new EventHandler(ItemColumn_Click);
                        Items.Add(i);
                    }
            }
        }

        void grid_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // we exit if the mouse is not on a column
                GridHitInfo hi = _GridView.CalcHitInfo(e.X, e.Y);
                if (hi.HitTest != GridHitTest.Column) return;
                // MousePosition is in screen coordinates, which Show expects; e.X and e.Y are
                // relative to the grid.
                Show(Control.MousePosition);

            }
        }

        void ItemColumn_Click(object sender, EventArgs e)
        {
            DevExpress.XtraGrid.Columns.GridColumn col = (DevExpress.XtraGrid.Columns.GridColumn)((ToolStripMenuItem)sender).Tag;
            // The new check state appears on the next opening, when the items are rebuilt.
            col.Visible = !col.Visible;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}
