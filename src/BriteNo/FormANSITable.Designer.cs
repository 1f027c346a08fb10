	#region Using directives

	using System;
	using System.Windows.Forms;

	#endregion

	namespace BriteNo
	{
			public partial class FormANSITable
			{

				protected override void Dispose( bool disposing )
				{
					if( disposing && ( components != null ) )
					{
						this.components.Dispose();
					}
					base.Dispose( disposing );
				}

				private void InitializeComponent()
				{
					this.components = new System.ComponentModel.Container();
					System.ComponentModel.ComponentResourceManager resources =
						new System.ComponentModel.ComponentResourceManager( typeof( FormANSITable ) );
					this.gridControl = new DevExpress.XtraGrid.GridControl();
					this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
					this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
					this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
					this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
					this.simpleButtonCopy = new DevExpress.XtraEditors.SimpleButton();
					this.contextMenuStripTable = new ContextMenuStrip(components);
					this.toolStripMenuItemCopy = new ToolStripMenuItem();
					((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
					((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
					this.panelControl1.SuspendLayout();
					contextMenuStripTable.SuspendLayout();
					this.SuspendLayout();

					resources.ApplyResources( this.gridControl, "gridControl" );
					this.gridControl.MainView = this.gridView;
					this.gridControl.Name = "gridControl";
					this.gridControl.ViewCollection.AddRange(
						new DevExpress.XtraGrid.Views.Base.BaseView[]
						{
						this.gridView
						} );
					// 
					// gridView
					// 
					this.gridView.Columns.AddRange(
						new DevExpress.XtraGrid.Columns.GridColumn[]
						{
						this.gridColumn1,
						} );
					this.gridView.GridControl = this.gridControl;
					this.gridView.Name = "gridView";
					this.gridView.OptionsBehavior.Editable = false;
					this.gridView.OptionsBehavior.ReadOnly = true;
					this.gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
					this.gridView.OptionsView.ShowGroupPanel = false;
					this.gridView.MouseUp += new System.Windows.Forms.MouseEventHandler( this.gridView_MouseUp );
					// 
					// gridColumn1
					// 
					resources.ApplyResources( gridColumn1, "gridColumn1" );
					this.gridColumn1.Name = "gridColumn1";
					// 
					// panelControl1
					// 
					this.panelControl1.Controls.Add( this.simpleButtonClose );
					this.panelControl1.Controls.Add( this.simpleButtonCopy );
					resources.ApplyResources( this.panelControl1, "panelControl1" );
					this.panelControl1.Name = "panelControl1";
					// 
					// simpleButtonClose
					// 
					this.simpleButtonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
					resources.ApplyResources( this.simpleButtonClose, "simpleButtonClose" );
					this.simpleButtonClose.Name = "simpleButtonClose";
					this.simpleButtonClose.Click += new System.EventHandler( this.simpleButtonClose_Click );
					// 
					// simpleButtonCopy
					// 
					resources.ApplyResources( this.simpleButtonCopy, "simpleButtonCopy" );
					this.simpleButtonCopy.Name = "simpleButtonCopy";
					this.simpleButtonCopy.Click += new System.EventHandler( this.simpleButtonCopy_Click );
					// 
					// contextMenuStripTable
					this.contextMenuStripTable.Items.AddRange( new ToolStripItem[]
					{
						this.toolStripMenuItemCopy
					} );
					this.contextMenuStripTable.Name = "contextMenuStripTable";
					resources.ApplyResources( this.contextMenuStripTable, "contextMenuStripTable" );
					this.toolStripMenuItemCopy.Name = "toolStripMenuItemCopy";
					resources.ApplyResources( this.toolStripMenuItemCopy, "toolStripMenuItemCopy" );
					this.toolStripMenuItemCopy.Click += new System.EventHandler( this.toolStripMenuItemCopy_Click );
					// FormANSITable
					// 
					resources.ApplyResources( this, "$this" );
					this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
					this.CancelButton = this.simpleButtonClose;
					this.Controls.Add( this.gridControl );
					this.Controls.Add( this.panelControl1 );
					this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
					this.Name = "FormANSITable";
					this.Load += new System.EventHandler( this.FormANSITable_Load );

					((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
					((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
					this.panelControl1.ResumeLayout( false );
					contextMenuStripTable.ResumeLayout( false );
					this.ResumeLayout( false );
				}

				private System.ComponentModel.IContainer components;
				private DevExpress.XtraGrid.GridControl gridControl;
				private DevExpress.XtraGrid.Views.Grid.GridView gridView;
				private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
				private DevExpress.XtraEditors.PanelControl panelControl1;
				private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
				private DevExpress.XtraEditors.SimpleButton simpleButtonCopy;
				private System.Windows.Forms.ContextMenuStrip contextMenuStripTable;
				private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCopy;
	}
}
