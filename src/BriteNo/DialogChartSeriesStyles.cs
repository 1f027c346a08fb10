/*
 * A modal dialog that edits a list of curve settings in a grid, one row per curve, with a
 * generated series label plus editable color, thickness (1 to 10) and dash style. Execute copies
 * the caller's entries into a private working list, binds that list to the grid, and clears and
 * refills the caller's list only when the dialog closes with OK. Style cells and the style
 * drop-down items are owner-drawn by DrawLineStyle, which paints the localized style name and then
 * a sample line in the row's color and thickness. The Default button swaps the working list's
 * contents for stored defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriteNo
{
	public class DialogChartSeriesStyles : XtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraEditors.SimpleButton buttonSave;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnSeries;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnColor;
		private SelmeVia.RepositoryItemLocalizedColorEdit repositoryItemColorEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnThickness;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumnStyle;
		private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBoxStyle;
		private DevExpress.XtraEditors.SimpleButton buttonDefault;

        /// <summary>
        /// Working list bound as the grid's data source; the drawing code indexes it by row handle,
        /// which relies on sorting and filtering being switched off.
        /// </summary>
        private List<CurveSettings> _Styles;
        /// <summary>
        /// Cached horizontal offset where sample lines begin; 0 means not yet measured.
        /// </summary>
        private float _LineStart;

		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
				components.Dispose();
			base.Dispose( disposing );
		}
		#region InitializeComponent
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogChartSeriesStyles));
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridColumnSeries = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridColumnColor = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemColorEdit1 = new SelmeVia.RepositoryItemLocalizedColorEdit();
			this.gridColumnThickness = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			this.gridColumnStyle = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemComboBoxStyle = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.buttonSave = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.buttonDefault = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxStyle)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			resources.ApplyResources(this.gridControl, "gridControl");
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemColorEdit1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemComboBoxStyle});
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSeries,
            this.gridColumnColor,
            this.gridColumnThickness,
            this.gridColumnStyle});
			this.gridView.GridControl = this.gridControl;
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
			this.gridView.OptionsCustomization.AllowColumnMoving = false;
			this.gridView.OptionsCustomization.AllowFilter = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.gridView.OptionsCustomization.AllowRowSizing = true;
			this.gridView.OptionsCustomization.AllowSort = false;
			this.gridView.OptionsMenu.EnableColumnMenu = false;
			this.gridView.OptionsMenu.EnableFooterMenu = false;
			this.gridView.OptionsMenu.EnableGroupPanelMenu = false;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(gridView_CustomDrawCell);
			this.gridView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(gridView_CustomColumnDisplayText);
			// 
			// gridColumnSeries
			// 
			resources.ApplyResources(this.gridColumnSeries, "gridColumnSeries");
			this.gridColumnSeries.Name = "gridColumnSeries";
			this.gridColumnSeries.OptionsColumn.AllowEdit = false;
			this.gridColumnSeries.OptionsColumn.AllowMove = false;
			this.gridColumnSeries.OptionsColumn.AllowShowHide = false;
			this.gridColumnSeries.OptionsColumn.ReadOnly = true;
			// 
			// gridColumnColor
			// 
			resources.ApplyResources(this.gridColumnColor, "gridColumnColor");
			this.gridColumnColor.ColumnEdit = this.repositoryItemColorEdit1;
			this.gridColumnColor.FieldName = "Color";
			this.gridColumnColor.Name = "gridColumnColor";
			this.gridColumnColor.OptionsColumn.AllowMove = false;
			this.gridColumnColor.OptionsColumn.AllowShowHide = false;
			// 
			// repositoryItemColorEdit1
			// 
			resources.ApplyResources(this.repositoryItemColorEdit1, "repositoryItemColorEdit1");
			this.repositoryItemColorEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemColorEdit1.Buttons"))))});
			this.repositoryItemColorEdit1.Name = "repositoryItemColorEdit1";
			this.repositoryItemColorEdit1.ShowSystemColors = false;
			// 
			// gridColumnThickness
			// 
			resources.ApplyResources(this.gridColumnThickness, "gridColumnThickness");
			this.gridColumnThickness.ColumnEdit = this.repositoryItemSpinEdit1;
			this.gridColumnThickness.FieldName = "Thickness";
			this.gridColumnThickness.Name = "gridColumnThickness";
			this.gridColumnThickness.OptionsColumn.AllowMove = false;
			this.gridColumnThickness.OptionsColumn.AllowShowHide = false;
			// 
			// repositoryItemSpinEdit1
			// 
			resources.ApplyResources(this.repositoryItemSpinEdit1, "repositoryItemSpinEdit1");
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.IsFloatValue = false;
			this.repositoryItemSpinEdit1.Mask.EditMask = resources.GetString("repositoryItemSpinEdit1.Mask.EditMask");
			this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// gridColumnStyle
			// 
			this.gridColumnStyle.AppearanceCell.Options.UseTextOptions = true;
			this.gridColumnStyle.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			resources.ApplyResources(this.gridColumnStyle, "gridColumnStyle");
			this.gridColumnStyle.ColumnEdit = this.repositoryItemComboBoxStyle;
			this.gridColumnStyle.FieldName = "Style";
			this.gridColumnStyle.Name = "gridColumnStyle";
			// 
			// repositoryItemComboBoxStyle
			// 
			resources.ApplyResources(this.repositoryItemComboBoxStyle, "repositoryItemComboBoxStyle");
			this.repositoryItemComboBoxStyle.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemComboBoxStyle.Buttons"))))});
			this.repositoryItemComboBoxStyle.Name = "repositoryItemComboBoxStyle";
			this.repositoryItemComboBoxStyle.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.SingleClick;
			this.repositoryItemComboBoxStyle.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
			this.repositoryItemComboBoxStyle.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(repositoryItemComboBoxStyle_DrawItem);
			this.repositoryItemComboBoxStyle.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(repositoryItemComboBoxStyle_FormatEditValue);
			// 
			// buttonSave
			// 
			resources.ApplyResources(this.buttonSave, "buttonSave");
			this.buttonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonSave.Name = "buttonSave";
			// 
			// buttonCancel
			// 
			resources.ApplyResources(this.buttonCancel, "buttonCancel");
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Name = "buttonCancel";
			// 
			// buttonDefault
			// 
			resources.ApplyResources(this.buttonDefault, "buttonDefault");
			this.buttonDefault.Name = "buttonDefault";	
			this.buttonDefault.Click += new EventHandler(buttonDefault_Click);
			// 
			// DialogChartSeriesStyles
			// 
			this.AcceptButton = this.buttonSave;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.Controls.Add(this.buttonDefault);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.gridControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogChartSeriesStyles";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemColorEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBoxStyle)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Returns true after replacing the contents of styles on OK; returns false and leaves the
        /// list's contents as they were otherwise.
        /// </summary>
        public static bool Execute( Form aOwner, List<CurveSettings> styles )
        {
            using ( DialogChartSeriesStyles dlg = new DialogChartSeriesStyles() )
            {
                // A separate list is bound, so grid row adds and deletes reach the caller's list
                // only through the copy-back on OK.
                dlg._Styles = new List<CurveSettings>();
                dlg._Styles.AddRange( styles );
                dlg.gridControl.DataSource = dlg._Styles;

                if ( dlg.ShowDialog( aOwner ) == DialogResult.OK )
                {
                    styles.Clear();
                    styles.AddRange( dlg._Styles );
                    return true;
                }
                else
                    return false;
            }
        }

        public DialogChartSeriesStyles()
		{
			InitializeComponent();
            // Items are DashStyle values rather than text; FormatEditValue turns them into names
            // and DrawItem casts each item back to DashStyle.
            repositoryItemComboBoxStyle.Items.Add( DashStyle.Solid );
            repositoryItemComboBoxStyle.Items.Add( DashStyle.Dot );
            repositoryItemComboBoxStyle.Items.Add( DashStyle.DashDotDot );
            repositoryItemComboBoxStyle.Items.Add( DashStyle.DashDot );
            repositoryItemComboBoxStyle.Items.Add( DashStyle.Dash );
		}

        private void gridView_CustomColumnDisplayText( object sender, CustomColumnDisplayTextEventArgs e )
        {
            // Labels come from the source row position, so the first row (index 0) shows the Curve
            // resource text followed by " 1".
            if ( e.Column == gridColumnSeries )
                e.DisplayText = Properties.Resources.Curve + " " + (e.ListSourceRowIndex+1).ToString();
        }

        private void gridView_CustomDrawCell( object sender, RowCellCustomDrawEventArgs e )
        {
            if ( e.Column == gridColumnStyle )
            {
                // The cell's stored style is read straight from _Styles at the row handle and
                // drawn in place of the default text.
                DrawLineStyle( e.RowHandle, _Styles[e.RowHandle].Style, e.Bounds, e.Appearance, e.Cache );
                e.Handled = true;
            }
        }

        private void repositoryItemComboBoxStyle_DrawItem( object sender, ListBoxDrawItemEventArgs e )
        {
            // Drop-down items are previewed with the focused row's color and thickness, so each
            // choice matches the curve being edited.
            DrawLineStyle( gridView.FocusedRowHandle, (DashStyle)e.Item, e.Bounds, e.Appearance, e.Cache ); 
            e.Handled = true;
        }

        private void DrawLineStyle( int aRow, DashStyle aStyle, Rectangle aBounds, DevExpress.Utils.AppearanceObject aAppearance, 
            DevExpress.Utils.Drawing.GraphicsCache aCache )
        {
            Pen pen = new Pen( _Styles[aRow].Color, _Styles[aRow].Thickness );
            pen.DashStyle = aStyle;
            // Text is drawn across the whole cell, and the line starts after LineStart so it
            // clears the label, sits at mid-height and stops 4 pixels short of the right edge.
            PointF startPt = new PointF( aBounds.X + LineStart, aBounds.Y + aBounds.Height / 2 );
            PointF endPt = new PointF( aBounds.Right - 4, startPt.Y );
            aCache.DrawString( LineStyleToString( aStyle ), aAppearance.Font, new SolidBrush( SystemColors.WindowText ), aBounds, aAppearance.GetStringFormat() );
            aCache.Graphics.DrawLine( pen, startPt, endPt );
        }

        private float LineStart
        {
            get
            {
                // Measured once, lazily, using the DashDotDot name as the widest label.
                if ( _LineStart == 0f )
                {
                    // Needs to be longest string plus a space
                    _LineStart = CreateGraphics().MeasureString( LineStyleToString( DashStyle.DashDotDot ), repositoryItemComboBoxStyle.Appearance.Font ).Width;
                }
                return _LineStart;
            }
        }

        private string LineStyleToString( DashStyle aStyle )
        {
            switch ( aStyle )
            {
                case DashStyle.Dot:
                    return Properties.Resources.ChartLineStyleDot;
                case DashStyle.DashDotDot:
                    return Properties.Resources.ChartLineStyleDashDotDot;
                case DashStyle.DashDot:
                    return Properties.Resources.ChartLineStyleDashDot;
                case DashStyle.Dash:
                    return Properties.Resources.ChartLineStyleDash;
                // Solid and every other DashStyle value, such as Custom, fall back to the solid
                // name.
                default:
                    return Properties.Resources.ChartLineStyleSolid;
            }
        }

        private void repositoryItemComboBoxStyle_FormatEditValue( object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e )
        {
            // Non-DashStyle values pass through unchanged, but the event is still marked handled.
            if ( e.Value is DashStyle )
                e.Value = LineStyleToString( (DashStyle)e.Value );
            e.Handled = true;
        }

        private void buttonDefault_Click( object sender, EventArgs e )
        {
            // Defaults are restored and written to the config at once, so they persist even if the
            // dialog is then cancelled.
            DefaultChartSettings.RestoreDefaultCurves(); // Set to our defaults
            DefaultChartSettings.Store(); // Store to app config
            _Styles.Clear();
            // The same list instance is kept because the grid is bound to it; RefreshDataSource
            // makes the grid show the new rows.
            _Styles.AddRange( DefaultChartSettings.Settings.Curves ); // Change ref to new reference
            gridControl.RefreshDataSource();
        }
	}
}
