/*
 * Edits one basic evaluation built from up to four channels joined by up to three operations, plus
 * an optional constant operation, a display unit and a Y range. Setup must run first: it stores
 * the container and evaluation, fills the combo lists from the Evaluation definitions and the
 * logger's channel names, loads the evaluation into the editors and lays out the row, all while
 * the initializing flag makes storeEvaluation ignore the change events this raises. After that,
 * each editor change calls storeEvaluation, which keeps, replaces, creates or removes the
 * evaluation through the container, and then updateControls, which shows the next editor in the
 * chain only when the previous one has a selection. Clearing a channel or operation resets the
 * following editor to index 0, and that reset cascades down the chain through the handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BriteNo.Properties;
using DevExpress.XtraEditors;

namespace BriteNo.EvaluationNew
{
	public partial class FrameCombinationOnline : UserControl
	{
		/// <summary>
		/// Runs before any Setup, so updateControls sees no evaluation and an unchecked box, and
		/// every editor starts hidden.
		/// </summary>
		public FrameCombinationOnline()
		{
			InitializeComponent();
			evaluation = null;
			container = null;
			checkBox.Checked = false;
			_ShowColumnCaptions = true;
			updateControls();
		}

		/// <summary>
		/// Needs container to be set, because it reads the logger. Each channel list gets an empty
		/// entry at index 0, so index 0 means no channel and the real names start at 1. Operation
		/// items keep the order of OperationDefs, because storeEvaluation maps a selected index
		/// straight back into that array.
		/// </summary>
		private void initComboBoxValues()
		{
			foreach (string operation in Evaluation.OperationForConstantDefs)
				comboBoxOperConst1.Properties.Items.Add(operation);

			foreach (string operation in Evaluation.OperationDefs)
			{
				comboBoxOper1.Properties.Items.Add(operation);
				comboBoxOper2.Properties.Items.Add(operation);
				comboBoxOper3.Properties.Items.Add(operation);
			}

			string[] channelNames = container.Logger.GetChannelNames();
			comboBoxChannel1.Properties.Items.Add("");
			comboBoxChannel1.Properties.Items.AddRange(channelNames);
			comboBoxChannel2.Properties.Items.Add("");
			comboBoxChannel2.Properties.Items.AddRange(channelNames);
			comboBoxChannel3.Properties.Items.Add("");
			comboBoxChannel3.Properties.Items.AddRange(channelNames);
			comboBoxChannel4.Properties.Items.Add("");
			comboBoxChannel4.Properties.Items.AddRange(channelNames);
		}

		/// <summary>
		/// Resets every editor to its default first, so a null evaluation leaves a blank row. The
		/// upper spin edit holds RangeTo and the lower one RangeFrom. With 3 channels and 2
		/// operations, channels 1 to 3 and operations 1 and 2 are filled, and channel 4 and
		/// operation 3 stay at index 0.
		/// </summary>
		private void loadEvaluation()
		{
			comboBoxUnit1.SelectedIndex = -1;
			comboBoxUnit1.Properties.Items.Clear();
			spinEditYScale1.EditValue = 1;
			comboBoxChannel1.SelectedIndex = 0;
			comboBoxOper1.SelectedIndex = 0;
			comboBoxChannel2.SelectedIndex = 0;
			comboBoxOperConst1.SelectedIndex = 0;
			spinEditConstant1.EditValue = 1;
			spinEditYScale2.EditValue = 1;
			comboBoxOper2.SelectedIndex = 0;
			comboBoxChannel3.SelectedIndex = 0;
			comboBoxOper3.SelectedIndex = 0;
			comboBoxChannel4.SelectedIndex = 0;

			if (evaluation == null)
				return;

			comboBoxChannel1.Text = evaluation.Channels[0].ChannelName;
			comboBoxUnit1.Text = evaluation.DisplayUnit;
			spinEditYScale1.Value = (decimal)evaluation.CurveSettings.RangeTo;
			spinEditYScale2.Value = (decimal)evaluation.CurveSettings.RangeFrom;

			if (evaluation.Operations.Length > 0)
				comboBoxOper1.SelectedIndex = Evaluation.GetOperationIndex(evaluation.Operations[0]);
			if (evaluation.Channels.Length > 1)
				comboBoxChannel2.Text = evaluation.Channels[1].ChannelName;

			comboBoxOperConst1.SelectedIndex = Evaluation.GetOperationForConstantIndex(evaluation.OperationForConstant);
			if (!evaluation.Constant.HasValue)
				spinEditConstant1.EditValue = 1;
			else
				spinEditConstant1.EditValue = evaluation.Constant;

			if (evaluation.Operations.Length > 1)
				comboBoxOper2.SelectedIndex = Evaluation.GetOperationIndex(evaluation.Operations[1]);
			if (evaluation.Channels.Length > 2)
				comboBoxChannel3.Text = evaluation.Channels[2].ChannelName;
			if (evaluation.Operations.Length > 2)
				comboBoxOper3.SelectedIndex = Evaluation.GetOperationIndex(evaluation.Operations[2]);
			if (evaluation.Channels.Length > 3)
				comboBoxChannel4.Text = evaluation.Channels[3].ChannelName;
		}

		/// <summary>
		/// An empty first channel removes the evaluation from the container. Otherwise it collects
		/// the chosen channels in order, and adds an operation only when a channel follows it. For
		/// example, channels A and B with operation 1 at index 2 and operation 2 at index 3 give
		/// channels [A, B] and operations [OperationDefs[2]].
		/// </summary>
		private void storeEvaluation()
		{
			if (initializing)
				return;

			if (comboBoxChannel1.SelectedIndex <= 0)
			{
				if (evaluation != null)
					container.RemoveBasicEvaluation(evaluation);
				evaluation = null;
				return;
			}

			if (!validate())
				return;

			List<string> channels = new List<string>();
			if (comboBoxChannel1.SelectedIndex > 0)
				channels.Add(comboBoxChannel1.Text);
			if (comboBoxChannel2.SelectedIndex > 0)
				channels.Add(comboBoxChannel2.Text);
			if (comboBoxChannel3.SelectedIndex > 0)
				channels.Add(comboBoxChannel3.Text);
			if (comboBoxChannel4.SelectedIndex > 0)
				channels.Add(comboBoxChannel4.Text);

			List<string> operations = new List<string>();
			if (comboBoxOper1.SelectedIndex > 0 && channels.Count > 1)
				operations.Add(Evaluation.OperationDefs[comboBoxOper1.SelectedIndex]);
			if (comboBoxOper2.SelectedIndex > 0 && channels.Count > 2)
				operations.Add(Evaluation.OperationDefs[comboBoxOper2.SelectedIndex]);
			if (comboBoxOper3.SelectedIndex > 0 && channels.Count > 3)
				operations.Add(Evaluation.OperationDefs[comboBoxOper3.SelectedIndex]);

			// The empty string is kept only when no constant operation is selected (index -1).
			// Index 0 still maps to OperationForConstantDefs[0].
			string operationForConstant = "";
			if (comboBoxOperConst1.SelectedIndex >= 0)
				operationForConstant = Evaluation.OperationForConstantDefs[comboBoxOperConst1.SelectedIndex];

			decimal? constantValue = (decimal?)spinEditConstant1.EditValue;
			double? constant = constantValue.HasValue ? (double?)(double)constantValue.Value : null;

			// When the container reports the same parameters, nothing is rebuilt and only the
			// display unit is written. Otherwise the old evaluation's time shift, curve settings
			// and list position are kept, the old one is removed, and a new one is inserted at
			// that position, or appended when there was no old one.
			if (!container.BasicEvaluationParamsMatch(evaluation, channels.ToArray(), operations.ToArray(), operationForConstant,
				constant, (double)spinEditYScale2.Value, (double)spinEditYScale1.Value))
			{
				TimeSpan timeShift = new TimeSpan(0L);
				bool timeShiftIsActive = false;
				CurveSettings curveSettings = null;
				int index = -1;
				int curveIndex = -1;

				if (evaluation != null)
				{
					timeShift = evaluation.TimeShift;
					timeShiftIsActive = evaluation.TimeShiftIsActive;
					curveSettings = evaluation.CurveSettings;
					index = container.GetEvaluationIndex(evaluation, false);
					curveIndex = container.GetEvaluationIndex(evaluation, false);
					container.RemoveBasicEvaluation(evaluation);
				}

				constantValue = (decimal?)spinEditConstant1.EditValue;
				constant = constantValue.HasValue ? (double?)(double)constantValue.Value : null;

				if (index == -1)
				{
					evaluation = container.AddBasicEvaluationOnline(channels.ToArray(), operations.ToArray(), operationForConstant, constant);
				}
				else
				{
					evaluation = container.InsertBasicEvaluationOnline(index, curveIndex, channels.ToArray(), operations.ToArray(), operationForConstant, constant);
					// Copies the old curve settings into a new instance. The range written a few
					// lines below then replaces only RangeFrom and RangeTo.
					evaluation.CurveSettings = new CurveSettings(curveSettings);
				}

				evaluation.TimeShift = timeShift;
				evaluation.TimeShiftIsActive = timeShiftIsActive;
				evaluation.MeanInterval = new MeanInterval(container.MeanInterval);
				evaluation.CurveSettings.RangeFrom = (double)spinEditYScale2.Value;
				evaluation.CurveSettings.RangeTo = (double)spinEditYScale1.Value;
			}

			// Runs on both paths, so a unit change alone never rebuilds the evaluation.
			evaluation.DisplayUnit = comboBoxUnit1.Text;
		}

		/// <summary>
		/// Checks only when a first channel is chosen. The lower bound must be strictly below the
		/// upper one, so 10 and 10 fail. On failure it focuses the lower editor, and
		/// storeEvaluation returns with the evaluation left unchanged.
		/// </summary>
		private bool validate()
		{
			if (comboBoxChannel1.SelectedIndex > 0)
			{
				double rangeFrom = (double)spinEditYScale2.Value;
				double rangeTo = (double)spinEditYScale1.Value;
				if (rangeFrom >= rangeTo)
				{
					XtraMessageBox.Show(Resources.ErrorYBoundsInvalid, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					spinEditYScale2.Focus();
					spinEditYScale2.SelectAll();
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Row 0 holds the column captions, at 16 or 0 pixels, and the checkbox moves to match. For
		/// EvaluationAllValues, operation 1 and the constant operation stay hidden. Row 2 is 28
		/// pixels only when the box is checked and a first channel is chosen. The final height is
		/// the margins plus every row height, so hiding row 2 shrinks the control by 28.
		/// </summary>
		private void updateControls()
		{
			bool visible = ShowColumnCaptions;
			if (visible)
			{
				tableLayoutPanel1.RowStyles[0].Height = 16f;
				checkBox.Top = 20;
			}
			else
			{
				tableLayoutPanel1.RowStyles[0].Height = 0f;
				checkBox.Top = 4;
			}

			Type evaluationType = ApplicationOptions.QuickEvaluation.BasicType;
			if (evaluation != null)
				evaluationType = evaluation.GetType();

			visible = Checked;
			comboBoxUnit1.Visible = visible && comboBoxChannel1.SelectedIndex > 0;
			spinEditYScale1.Visible = visible && comboBoxChannel1.SelectedIndex > 0;
			comboBoxChannel1.Visible = visible;
			comboBoxOper1.Visible = visible && comboBoxChannel1.SelectedIndex > 0 && evaluationType != typeof(EvaluationAllValues);
			comboBoxChannel2.Visible = visible && comboBoxChannel1.SelectedIndex > 0 && comboBoxOper1.SelectedIndex > 0;
			comboBoxOperConst1.Visible = visible && comboBoxChannel1.SelectedIndex > 0 && evaluationType != typeof(EvaluationAllValues);
			spinEditConstant1.Visible = visible && comboBoxChannel1.SelectedIndex > 0 && comboBoxOperConst1.SelectedIndex > 0;

			visible = visible && comboBoxChannel1.SelectedIndex > 0;
			if (visible)
				tableLayoutPanel1.RowStyles[2].Height = 28f;
			else
				tableLayoutPanel1.RowStyles[2].Height = 0f;

			spinEditYScale2.Visible = visible;
			comboBoxOper2.Visible = visible && comboBoxChannel2.SelectedIndex > 0;
			comboBoxChannel3.Visible = visible && comboBoxOper2.Visible && comboBoxOper2.SelectedIndex > 0;
			comboBoxOper3.Visible = visible && comboBoxChannel3.Visible && comboBoxChannel3.SelectedIndex > 0;
			comboBoxChannel4.Visible = visible && comboBoxOper3.Visible && comboBoxOper3.SelectedIndex > 0;

			int height = Margin.Top + Margin.Bottom;
			for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
				height += (int)tableLayoutPanel1.RowStyles[i].Height;
			tableLayoutPanel1.Height = height;
		}

		/// <summary>
		/// Replaces the unit list with the units for the evaluation's default channel. If nothing
		/// is selected after the refill, it tries that channel's own unit by text and falls back to
		/// the first entry.
		/// </summary>
		private void updateUnits()
		{
			if (evaluation == null)
				return;

			string[] units = UnitCollection.GetDisplayUnits(evaluation.DefaultChannel, evaluation.IsConsumption);
			comboBoxUnit1.Properties.Items.Clear();
			comboBoxUnit1.Properties.Items.AddRange(units);
			if (units.Length > 0 && comboBoxUnit1.SelectedIndex == -1)
			{
				comboBoxUnit1.Text = evaluation.DefaultChannel.DisplayUnit;
				if (comboBoxUnit1.SelectedIndex == -1)
					comboBoxUnit1.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// The finally block clears the flag even if loading throws, so later edits are stored
		/// again.
		/// </summary>
		public void Setup(EvaluationContainerOnline container, Evaluation evaluation)
		{
			initializing = true;
			try
			{
				this.container = container;
				this.evaluation = evaluation;
				initComboBoxValues();
				loadEvaluation();
				updateControls();
			}
			finally
			{
				initializing = false;
			}
		}

		/// <summary>
		/// Starts with a blank row. The first channel choice then creates the evaluation through
		/// the container.
		/// </summary>
		public void Setup(EvaluationContainerOnline container)
		{
			Setup(container, null);
		}

		public string Caption
		{
			get { return checkBox.Text; }
			set { checkBox.Text = value; }
		}

		public bool Checked
		{
			get { return checkBox.Checked; }
			set { checkBox.Checked = value; }
		}

		/// <summary>
		/// Setting it lays the row out again at once.
		/// </summary>
		public bool ShowColumnCaptions
		{
			get { return _ShowColumnCaptions; }
			set
			{
				_ShowColumnCaptions = value;
				updateControls();
			}
		}

		/// <summary>
		/// Marks the evaluation active or inactive and shows or hides the editors. It does not
		/// check the initializing flag.
		/// </summary>
		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			if (evaluation != null)
				evaluation.IsActive = checkBox.Checked;
			updateControls();
		}

		/// <summary>
		/// Writes the unit straight to the evaluation without a rebuild. No selection stores an
		/// empty unit.
		/// </summary>
		private void comboBoxUnit1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (initializing)
				return;

			if (comboBoxUnit1.SelectedIndex == -1)
				evaluation.DisplayUnit = "";
			else
				evaluation.DisplayUnit = comboBoxUnit1.Text;
			updateControls();
		}

		/// <summary>
		/// Clearing the first channel resets operation 1 and the constant operation. Through their
		/// handlers this clears the rest of the chain before storeEvaluation removes the
		/// evaluation. The unit list is then rebuilt for whatever evaluation now exists.
		/// </summary>
		private void comboBoxChannel1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxChannel1.SelectedIndex <= 0)
			{
				comboBoxOper1.SelectedIndex = 0;
				comboBoxOperConst1.SelectedIndex = 0;
			}
			storeEvaluation();
			updateUnits();
			updateControls();
		}

		/// <summary>
		/// Shared by the constant, both Y scales, the constant operation and the last channel, none
		/// of which has an editor after it to reset.
		/// </summary>
		private void EvaluationChanged(object sender, EventArgs e)
		{
			storeEvaluation();
			updateControls();
		}

		/// <summary>
		/// Each chain handler follows one pattern: clearing its editor resets the next editor to
		/// index 0, whose own handler continues the reset, and then it stores and re-lays out the
		/// row.
		/// </summary>
		private void comboBoxOper3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxOper3.SelectedIndex <= 0)
				comboBoxChannel4.SelectedIndex = 0;
			storeEvaluation();
			updateControls();
		}

		private void comboBoxChannel3_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxChannel3.SelectedIndex <= 0)
				comboBoxOper3.SelectedIndex = 0;
			storeEvaluation();
			updateControls();
		}

		private void comboBoxOper2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxOper2.SelectedIndex <= 0)
				comboBoxChannel3.SelectedIndex = 0;
			storeEvaluation();
			updateControls();
		}

		private void comboBoxChannel2_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxChannel2.SelectedIndex <= 0)
				comboBoxOper2.SelectedIndex = 0;
			storeEvaluation();
			updateControls();
		}

		/// <summary>
		/// Clearing operation 1 resets channel 2. That in turn clears operation 2, channel 3,
		/// operation 3 and channel 4 through their handlers.
		/// </summary>
		private void comboBoxOper1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxOper1.SelectedIndex <= 0)
				comboBoxChannel2.SelectedIndex = 0;
			storeEvaluation();
			updateControls();
		}
	}
}
