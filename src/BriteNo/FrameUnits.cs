/*
 * Shows the units in a read-only grid and lets the user add, edit and delete them through
 * DialogUnitEdit. Each confirmed change saves the whole UnitCollection, reloads the grid from it,
 * focuses a row again and sets Changed, which nothing here resets. A double-click opens a row. A
 * right-click outside the column headers shows the shared units popup menu, and End and Home jump
 * to the last or first row.
 */
using System;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraPrinting;

namespace BriteNo
{
	public partial class FrameUnits : FrameCommon
	{
		public FrameUnits() : base(FrameType.Units)
		{
			InitializeComponent();
		}

        #region Properties

        /// <summary>
        /// Set after every saved add, edit or delete, so the caller can tell whether units were
        /// modified.
        /// </summary>
        private bool _Changed;
        public bool Changed
        {
            get { return _Changed; }
            set { _Changed = value; }
        }

        public string Filter
        {
            set { gridViewUnits.ActiveFilterString = value; }
        }
        #endregion

        #region LoadData()
        public void LoadData()
        {
            try
            {
                // The grid is detached before loading. If loading throws, the grid stays empty and
                // the error is shown in a message box.
                gridUnits.DataSource = null;
                UnitCollection.Load();
                gridUnits.DataSource = UnitCollection.GetDataSource();
            }
            catch (Exception Ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, Properties.Resources.ErrorLoadingUnits + " - " + Ex.Message, Properties.Resources.Error, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Overrides

        public override GridView gridView
        {
            get { return gridViewUnits; }
        }
		/// <summary>
		/// Always returns null. The unit is stored only if the dialog is confirmed. GetRowHandle
		/// turns the collection's last index into a row handle in the sorted view, so focus lands
		/// on the new unit when it was appended last.
		/// </summary>
		public override object New()
        {
            Unit o = new Unit();

            if (DialogUnitEdit.Execute(ParentForm, o, true))
            {
                UnitCollection.Add(o);
                UnitCollection.Save();
                LoadData();
                selectRow(gridViewUnits.GetRowHandle(UnitCollection.Count - 1));
                _Changed = true;
            }

            return null;
        }
		/// <summary>
		/// Ignores aEntityID and edits the focused unit in place, so saving the collection keeps
		/// the dialog's changes. Afterwards the same row position is focused, even if re-sorting
		/// moved the unit.
		/// </summary>
		public override void Open(object aEntityID)
        {
            int RowHandle = gridViewUnits.FocusedRowHandle;
            Unit o = (Unit)gridViewUnits.GetRow(RowHandle);

            if (o == null)
                return;

            if (DialogUnitEdit.Execute(ParentForm, o, false))
            {
                UnitCollection.Save();
                LoadData();
                selectRow(RowHandle);
                _Changed = true;
            }
        }
		/// <summary>
		/// Ignores aEntityID, and the confirmation defaults to No. If the removed row was the last
		/// one, its handle now equals Count, so focus steps back one: with five units, deleting
		/// handle 4 leaves four and selects handle 3.
		/// </summary>
		public override void Delete(object aEntityID)
        {
            int RowHandle = gridViewUnits.FocusedRowHandle;
            Unit o = (Unit)gridViewUnits.GetRow(RowHandle);

            if (o == null)
                return;
                
            if (DevExpress.XtraEditors.XtraMessageBox.Show(this, Properties.Resources.AreYouSureDeleteUnit,
                SelmeVia.ApplicationInfo.ApplicationName, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                UnitCollection.Remove(o);
                UnitCollection.Save();
                LoadData();
                if (RowHandle == UnitCollection.Count)
                    selectRow(RowHandle - 1);
                else
                    selectRow(RowHandle);
                _Changed = true;
            }
        }
		public override void  PrintPreview()
        {
            PrintingPreview.ExecutePrintPreview(gridUnits);
        }
		public override void ExportWysiwyg()
        {
            DialogExportGridWysiwyg.Execute(gridViewUnits, "briteno_export");
        }
        public void CopyToClipBoard()
        {
            gridViewUnits.CopyToClipboard();
        }
        #endregion


        /// <summary>
        /// Clears the selection before selecting, so only the focused row stays selected.
        /// </summary>
        private void selectRow(int rowHandle)
        {
            gridViewUnits.FocusedRowHandle = rowHandle;
            gridViewUnits.MakeRowVisible(rowHandle);
            gridViewUnits.ClearSelection();
            gridViewUnits.SelectRow(rowHandle);
        }


        private void gridViewUnits_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a left double-click opens the editor.
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (e.Clicks >= 2))
                Open(null);
        }

        private void FrameUnits_Load(object sender, EventArgs e)
        {
            LoadData();
        }
        private void gridUnits_Click(object sender, EventArgs e)
        {

        }
        private void gridViewUnits_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Replaces the true/false values of the pulse and consumption columns with localized
            // text; null values keep the grid's default text.
            if ((e.Column == gcIsPulse) && (e.Value != null))
            {
                e.DisplayText = (bool)e.Value ? Properties.Resources.ChannelPulse : Properties.Resources.ChannelAnalog;
            }
            else if ((e.Column == gcIsConsumption) && (e.Value != null))
            {
                e.DisplayText = (bool)e.Value ? Properties.Resources.ConsumptionYes : Properties.Resources.ConsumptionNo;
            }
        }

        private void gridViewUnits_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // End selects handle UnitCollection.Count - 1 and Home selects handle 0.
            if (e.KeyCode == System.Windows.Forms.Keys.End)
                selectRow(UnitCollection.Count - 1);
            else if (e.KeyCode == System.Windows.Forms.Keys.Home)
                selectRow(0);
        }

        private void gridViewUnits_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Only right-button releases are handled, and releases on a column header are skipped.
            if ((e.Button & System.Windows.Forms.MouseButtons.Right) == 0)
                return;
            GridHitInfo info = gridViewUnits.CalcHitInfo(e.X, e.Y);
            if (info.HitTest == GridHitTest.Column)
                return;
            FormBrowse.UnitsPopupMenu.ShowPopup(gridUnits.PointToScreen(e.Location));
            gridUnits.Focus();
        }
    }
}
