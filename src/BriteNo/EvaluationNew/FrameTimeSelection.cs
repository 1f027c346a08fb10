/*
 * Lets the user choose an evaluation time range. A combo box picks the selection mode, and the
 * from/to date and time editors are shown only while its second item is selected. TimeSelection
 * casts directly between the combo index and the enum value. TimeSelectionBounds builds each bound
 * from a date editor's date plus its time editor's time of day. ValidateTimeSelection checks that
 * range only in Selection mode and shows an error box when it fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BriteNo.Properties;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
	/// <summary>
	/// Control for selecting the time of evaluation
	/// </summary>
	public class FrameTimeSelection : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxType;
		private DevExpress.XtraEditors.LabelControl labelFrom;
		private DevExpress.XtraEditors.TimeEdit timeEditFrom;
		private DevExpress.XtraEditors.DateEdit dateEditFrom;
		private DevExpress.XtraEditors.LabelControl labelTo;
		private DevExpress.XtraEditors.DateEdit dateEditTo;
		private DevExpress.XtraEditors.TimeEdit timeEditTo;
		/// <summary>
		/// Constructor
		/// </summary>
		public FrameTimeSelection()
		{
			InitializeComponent();

			// The TimeSelection getter and setter cast between SelectedIndex and the enum, so
			// reordering these items changes which enum value each one yields.
			comboBoxType.Properties.Items.Add(Resources.SelectionAll);
			comboBoxType.Properties.Items.Add(Resources.SelectionSel);
			comboBoxType.Properties.Items.Add(Resources.SelectionFirstDay);
			comboBoxType.Properties.Items.Add(Resources.SelectionFirstMonth);
			comboBoxType.Properties.Items.Add(Resources.SelectionFirstYear);
			comboBoxType.Properties.Items.Add(Resources.SelectionLastDay);
			comboBoxType.Properties.Items.Add(Resources.SelectionLastMonth);
			comboBoxType.Properties.Items.Add(Resources.SelectionLastYear);

			//default values
			DateTime now= DateTime.Now;
			// Setting the index raises SelectedIndexChanged, so the range editors' visibility
			// follows this default at once.
			TimeSelection= EvaluationContainerOffline.TimeSelectionType.All;
			// The default range runs from now to the same time tomorrow, e.g. 10:30 today to 10:30
			// tomorrow.
			TimeSelectionBounds= new ClosedTimeInterval(now, now.AddDays(1));
		}

		/// <summary>
		/// Gets or sets the time selection type
		/// </summary>
		public EvaluationContainerOffline.TimeSelectionType TimeSelection
		{
			get
			{
				// With no item selected (-1), the getter reports All instead of casting -1.
				if(comboBoxType.SelectedIndex == -1)
					return EvaluationContainerOffline.TimeSelectionType.All;
				else
					return (EvaluationContainerOffline.TimeSelectionType) comboBoxType.SelectedIndex;
			}
			set
			{
				comboBoxType.SelectedIndex= (Int32) value;
			}
		}

		/// <summary>
		/// Gets or sets the user defined bounds for selected interval
		/// </summary>
		public ClosedTimeInterval TimeSelectionBounds
		{
			get
			{
				// Each bound keeps only the date of the date editor and only the time of day of
				// the time editor: a date editor holding 5 May 14:00 and a time editor holding
				// 09:15 give 5 May 09:15.
				return new ClosedTimeInterval(
					dateEditFrom.DateTime.Date + timeEditFrom.Time.TimeOfDay, 
					dateEditTo.DateTime.Date + timeEditTo.Time.TimeOfDay);
			}
			set
			{
				// A null value leaves all four editors unchanged.
				if(value != null)
				{
					dateEditFrom.DateTime= value.LowerBound;
					timeEditFrom.Time= value.LowerBound;
					dateEditTo.DateTime= value.UpperBound;
					timeEditTo.Time= value.UpperBound;
				}
			}
		}

		/// <summary>
		/// Validates the currently selected time selection
		/// </summary>
		/// <returns>Success</returns>
		public bool ValidateTimeSelection()
		{
			if (this.TimeSelection == EvaluationContainerOffline.TimeSelectionType.Selection)
			{
				DateTime fromDateTime, toDateTime;
				fromDateTime = dateEditFrom.DateTime.Date + timeEditFrom.Time.TimeOfDay;
				toDateTime =  dateEditTo.DateTime.Date + timeEditTo.Time.TimeOfDay;

				// Equal bounds fail as well, so a valid range must have positive length.
				if (fromDateTime >= toDateTime)
				{
					XtraMessageBox.Show(Resources.ErrorTimeSelectionInvalid, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
			}
			return true;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameTimeSelection));
            comboBoxType = new DevExpress.XtraEditors.ComboBoxEdit();
            labelFrom = new DevExpress.XtraEditors.LabelControl();
            timeEditFrom = new DevExpress.XtraEditors.TimeEdit();
            dateEditFrom = new DevExpress.XtraEditors.DateEdit();
            labelTo = new DevExpress.XtraEditors.LabelControl();
            dateEditTo = new DevExpress.XtraEditors.DateEdit();
            timeEditTo = new DevExpress.XtraEditors.TimeEdit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditFrom.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditFrom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditTo.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditTo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeEditTo.Properties)).BeginInit();
            SuspendLayout();
            // 
            // comboBoxType
            // 
            resources.ApplyResources(comboBoxType, "comboBoxType");
            comboBoxType.Name = "comboBoxType";
            comboBoxType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxType.Properties.Buttons")) });
            comboBoxType.Properties.DropDownRows = 8;
            comboBoxType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            comboBoxType.SelectedIndexChanged += comboBoxType_SelectedIndexChanged;
            // 
            // labelFrom
            // 
            resources.ApplyResources(labelFrom, "labelFrom");
            labelFrom.Name = "labelFrom";
            // 
            // timeEditFrom
            // 
            resources.ApplyResources(timeEditFrom, "timeEditFrom");
            timeEditFrom.Name = "timeEditFrom";
            timeEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            timeEditFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("timeEditFrom.Properties.Mask.MaskType")));
            // 
            // dateEditFrom
            // 
            resources.ApplyResources(dateEditFrom, "dateEditFrom");
            dateEditFrom.Name = "dateEditFrom";
            dateEditFrom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEditFrom.Properties.Buttons")) });
            dateEditFrom.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditFrom.Properties.Mask.MaskType")));
            dateEditFrom.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEditFrom.Enter += dateEdit_Enter;
            // 
            // labelTo
            // 
            resources.ApplyResources(labelTo, "labelTo");
            labelTo.Name = "labelTo";
            // 
            // dateEditTo
            // 
            resources.ApplyResources(dateEditTo, "dateEditTo");
            dateEditTo.Name = "dateEditTo";
            dateEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("dateEditTo.Properties.Buttons")) });
            dateEditTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("dateEditTo.Properties.Mask.MaskType")));
            dateEditTo.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            dateEditTo.Enter += dateEdit_Enter;
            // 
            // timeEditTo
            // 
            resources.ApplyResources(timeEditTo, "timeEditTo");
            timeEditTo.Name = "timeEditTo";
            timeEditTo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            timeEditTo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("timeEditTo.Properties.Mask.MaskType")));
            // 
            // FrameTimeSelection
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(timeEditTo);
            Controls.Add(dateEditTo);
            Controls.Add(labelTo);
            Controls.Add(dateEditFrom);
            Controls.Add(timeEditFrom);
            Controls.Add(labelFrom);
            Controls.Add(comboBoxType);
            Name = "FrameTimeSelection";
            ((System.ComponentModel.ISupportInitialize)(comboBoxType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditFrom.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditFrom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditTo.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEditTo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeEditTo.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
		}
		#endregion
		#endregion

		private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// All six range controls are visible only while index 1 is selected.
			labelFrom.Visible	= comboBoxType.SelectedIndex == 1;
			dateEditFrom.Visible= comboBoxType.SelectedIndex == 1;
			timeEditFrom.Visible= comboBoxType.SelectedIndex == 1;
			labelTo.Visible		= comboBoxType.SelectedIndex == 1;
			dateEditTo.Visible	= comboBoxType.SelectedIndex == 1;
			timeEditTo.Visible	= comboBoxType.SelectedIndex == 1;
		}

		private void dateEdit_Enter(object sender, EventArgs e)
		{

            DateEdit dateEdit = sender as DateEdit;
            if (dateEdit.Text != null)
            {
                int index = dateEdit.Text.IndexOf(
                    System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
                // Selects index - 1 characters from the start: for "12.05.2024" with separator "."
                // at index 2, one character is selected. Text that lacks the separator, or starts
                // with it, is left unselected.
                if (index > 0)
                {
                    dateEdit.Select(0, index - 1);
                }
            }
		}
	}
}
