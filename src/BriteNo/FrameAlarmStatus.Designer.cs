	namespace BriteNo
	{
			public partial class FrameAlarmStatus
			{

					protected override void Dispose( bool disposing )
					{
							if ( disposing && ( components != null ) )
							{
									this.components.Dispose();
							}
							base.Dispose( disposing );
					}

					private void InitializeComponent()
					{
							System.ComponentModel.ComponentResourceManager resources =
								new System.ComponentModel.ComponentResourceManager( typeof( FrameAlarmStatus ) );
							this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
							this.textEditTimeRun = new DevExpress.XtraEditors.TextEdit();
							this.textEditStatus = new DevExpress.XtraEditors.TextEdit();
							this.textEditTimeRunUnit = new DevExpress.XtraEditors.TextEdit();
							this.layoutControlGroupRoot = new DevExpress.XtraLayout.LayoutControlGroup();
							this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
							this.layoutControlItemTimeRun = new DevExpress.XtraLayout.LayoutControlItem();
							this.layoutControlItemStatus = new DevExpress.XtraLayout.LayoutControlItem();
							this.layoutControlItemTimeRunUnit = new DevExpress.XtraLayout.LayoutControlItem();
							((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
							this.layoutControl1.SuspendLayout();
							((System.ComponentModel.ISupportInitialize)(this.textEditTimeRun.Properties)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.textEditStatus.Properties)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.textEditTimeRunUnit.Properties)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeRun)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus)).BeginInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeRunUnit)).BeginInit();
							this.SuspendLayout();
							// 
							// layoutControl1
							// 
							this.layoutControl1.Controls.Add( this.textEditTimeRun );
							this.layoutControl1.Controls.Add( this.textEditStatus );
							this.layoutControl1.Controls.Add( this.textEditTimeRunUnit );
							resources.ApplyResources( this.layoutControl1, "layoutControl1" );
							this.layoutControl1.Name = "layoutControl1";
							this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
								new System.Drawing.Rectangle( 1222, 243, 485, 658 );
							this.layoutControl1.Root = this.layoutControlGroupRoot;
							// 
							// textEditTimeRun
							// 
							resources.ApplyResources( this.textEditTimeRun, "textEditTimeRun" );
							this.textEditTimeRun.Name = "textEditTimeRun";
							this.textEditTimeRun.Properties.Appearance.Options.UseTextOptions = true;
							this.textEditTimeRun.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
							this.textEditTimeRun.Properties.ReadOnly = true;
							this.textEditTimeRun.StyleController = this.layoutControl1;
							// 
							// textEditStatus
							// 
							resources.ApplyResources( this.textEditStatus, "textEditStatus" );
							this.textEditStatus.Name = "textEditStatus";
							this.textEditStatus.Properties.Appearance.Options.UseTextOptions = true;
							this.textEditStatus.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
							this.textEditStatus.Properties.ReadOnly = true;
							this.textEditStatus.StyleController = this.layoutControl1;
							// 
							// textEditTimeRunUnit
							// 
							resources.ApplyResources( this.textEditTimeRunUnit, "textEditTimeRunUnit" );
							this.textEditTimeRunUnit.Name = "textEditTimeRunUnit";
							this.textEditTimeRunUnit.Properties.ReadOnly = true;
							this.textEditTimeRunUnit.StyleController = this.layoutControl1;
							// 
							// layoutControlGroupRoot
							// 
							resources.ApplyResources( this.layoutControlGroupRoot, "layoutControlGroupRoot" );
							this.layoutControlGroupRoot.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
							this.layoutControlGroupRoot.GroupBordersVisible = false;
							this.layoutControlGroupRoot.Items.AddRange(
								new DevExpress.XtraLayout.BaseLayoutItem[]
								{
								this.emptySpaceItem2,
								this.layoutControlItemTimeRun,
								this.layoutControlItemStatus,
								this.layoutControlItemTimeRunUnit
								} );
							this.layoutControlGroupRoot.Location = new System.Drawing.Point( 0, 0 );
							this.layoutControlGroupRoot.Name = "layoutControlGroupRoot";
							this.layoutControlGroupRoot.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.CustomSize;
							this.layoutControlGroupRoot.OptionsItemText.TextToControlDistance = 2;
							this.layoutControlGroupRoot.Padding = new DevExpress.XtraLayout.Utils.Padding( 1, 1, 1, 1 );
							this.layoutControlGroupRoot.Size = new System.Drawing.Size( 287, 344 );
							this.layoutControlGroupRoot.TextVisible = false;
							// 
							// emptySpaceItem2
							// 
							this.emptySpaceItem2.AllowHotTrack = false;
							resources.ApplyResources( this.emptySpaceItem2, "emptySpaceItem2" );
							this.emptySpaceItem2.Location = new System.Drawing.Point( 0, 44 );
							this.emptySpaceItem2.MinSize = new System.Drawing.Size( 10, 1 );
							this.emptySpaceItem2.Name = "emptySpaceItem1";
							this.emptySpaceItem2.Size = new System.Drawing.Size( 285, 298 );
							this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
							this.emptySpaceItem2.TextSize = new System.Drawing.Size( 0, 0 );
							// 
							// layoutControlItemTimeRun
							// 
							this.layoutControlItemTimeRun.Control = this.textEditTimeRun;
							this.layoutControlItemTimeRun.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
							resources.ApplyResources( this.layoutControlItemTimeRun, "layoutControlItemTimeRun" );
							this.layoutControlItemTimeRun.Location = new System.Drawing.Point( 0, 0 );
							this.layoutControlItemTimeRun.MaxSize = new System.Drawing.Size( 0, 22 );
							this.layoutControlItemTimeRun.MinSize = new System.Drawing.Size( 50, 22 );
							this.layoutControlItemTimeRun.Name = "layoutControlItemTimeRun";
							this.layoutControlItemTimeRun.Padding = new DevExpress.XtraLayout.Utils.Padding( 1, 1, 1, 1 );
							this.layoutControlItemTimeRun.Size = new System.Drawing.Size( 245, 22 );
							this.layoutControlItemTimeRun.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
							this.layoutControlItemTimeRun.Spacing = new DevExpress.XtraLayout.Utils.Padding( 5, 0, 0, 0 );
							this.layoutControlItemTimeRun.TextSize = new System.Drawing.Size( 41, 13 );
							this.layoutControlItemTimeRun.TextToControlDistance = 2;
							// 
							// layoutControlItemStatus
							// 
							this.layoutControlItemStatus.Control = this.textEditStatus;
							this.layoutControlItemStatus.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
							resources.ApplyResources( this.layoutControlItemStatus, "layoutControlItemStatus" );
							this.layoutControlItemStatus.Location = new System.Drawing.Point( 0, 22 );
							this.layoutControlItemStatus.MaxSize = new System.Drawing.Size( 0, 22 );
							this.layoutControlItemStatus.MinSize = new System.Drawing.Size( 100, 22 );
							this.layoutControlItemStatus.Name = "layoutControlItemStatus";
							this.layoutControlItemStatus.Padding = new DevExpress.XtraLayout.Utils.Padding( 1, 1, 1, 1 );
							this.layoutControlItemStatus.Size = new System.Drawing.Size( 285, 22 );
							this.layoutControlItemStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
							this.layoutControlItemStatus.Spacing = new DevExpress.XtraLayout.Utils.Padding( 5, 0, 0, 0 );
							this.layoutControlItemStatus.TextSize = new System.Drawing.Size( 41, 13 );
							// 
							// layoutControlItemTimeRunUnit
							// 
							this.layoutControlItemTimeRunUnit.Control = this.textEditTimeRunUnit;
							this.layoutControlItemTimeRunUnit.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
							resources.ApplyResources( this.layoutControlItemTimeRunUnit, "layoutControlItemTimeRunUnit" );
							this.layoutControlItemTimeRunUnit.Location = new System.Drawing.Point( 245, 0 );
							this.layoutControlItemTimeRunUnit.MaxSize = new System.Drawing.Size( 40, 22 );
							this.layoutControlItemTimeRunUnit.MinSize = new System.Drawing.Size( 40, 22 );
							this.layoutControlItemTimeRunUnit.Name = "layoutControlItemTimeRunUnit";
							this.layoutControlItemTimeRunUnit.Padding = new DevExpress.XtraLayout.Utils.Padding( 1, 1, 1, 1 );
							this.layoutControlItemTimeRunUnit.Size = new System.Drawing.Size( 40, 22 );
							this.layoutControlItemTimeRunUnit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
							this.layoutControlItemTimeRunUnit.TextSize = new System.Drawing.Size( 0, 0 );
							this.layoutControlItemTimeRunUnit.TextToControlDistance = 0;
							this.layoutControlItemTimeRunUnit.TextVisible = false;
							// 
							// FrameAlarmStatus
							// 
							resources.ApplyResources( this, "$this" );
							this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
							this.Controls.Add( this.layoutControl1 );
							this.Name = "FrameAlarmStatus";
							((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
							this.layoutControl1.ResumeLayout( false );
							((System.ComponentModel.ISupportInitialize)(this.textEditTimeRun.Properties)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.textEditStatus.Properties)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.textEditTimeRunUnit.Properties)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupRoot)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeRun)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlItemStatus)).EndInit();
							((System.ComponentModel.ISupportInitialize)(this.layoutControlItemTimeRunUnit)).EndInit();
							this.ResumeLayout( false );
					}

					private System.ComponentModel.IContainer components;
					private DevExpress.XtraLayout.LayoutControl layoutControl1;
					private DevExpress.XtraEditors.TextEdit textEditTimeRun;
					private DevExpress.XtraEditors.TextEdit textEditStatus;
					private DevExpress.XtraEditors.TextEdit textEditTimeRunUnit;
					private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRoot;
					private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
					private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeRun;
					private DevExpress.XtraLayout.LayoutControlItem layoutControlItemStatus;
					private DevExpress.XtraLayout.LayoutControlItem layoutControlItemTimeRunUnit;
			}
	}
