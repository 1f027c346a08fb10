/*
 * A WinForms user control that edits one offline combination evaluation: a first channel with an
 * evaluation type, display unit and constant operation, optionally followed by up to three more
 * channels, each joined to the previous by an operation. Setup hands the control a shared channel
 * list and an EvaluationContainerOffline, and loadEvaluation copies an existing evaluation into
 * the editors. Every edit runs through storeEvaluation, which rebuilds the evaluation in the
 * container when its parameters differ and then asks the parent DialogCombinationOffline to
 * refresh its intervals. updateControls then shows or collapses each row, so a row appears only
 * after the row above it has a channel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using BriteNo;

namespace BriteNo.EvaluationNew
{
    public partial class FrameCombinationOffline : UserControl
    {
        #region members
        /// <summary>
        /// Greater than zero while a type handler is cascading resets into the rows below it; the
        /// lower handlers then skip storing, so the evaluation is rebuilt once, by the outer
        /// handler.
        /// </summary>
        private int recursionLevel;
        /// <summary>
        /// The evaluation this row edits; null until a first channel and type are chosen or Setup
        /// passes one in. storeEvaluation may replace it with a new instance.
        /// </summary>
        private Evaluation evaluation;
        /// <summary>
        /// Owns the evaluations; storeEvaluation removes, adds and inserts through it.
        /// </summary>
        private EvaluationContainerOffline container;
        /// <summary>
        /// True during Setup, so handlers raised by loading values into the editors do not write
        /// back into the container.
        /// </summary>
        private bool initializing;
        private bool _ShowColumnCaptions;
        #endregion

        #region constructors
        /// <summary>
        /// Evaluation is null and the box unchecked, so updateControls hides every editor; each
        /// visibility test short-circuits on the false Checked value before reading the evaluation.
        /// </summary>
        public FrameCombinationOffline()
        {
            InitializeComponent();
            evaluation = null;
            container = null;
            checkBox.Checked = false;
            _ShowColumnCaptions = true;
            updateControls();
            initComboBoxValues();
        }
        #endregion

        #region methods
        /// <summary>
        /// Looks the id up in the first lookup's data source, which Setup shares with all four
        /// lookups, so it resolves ids from any row. An id with no row gives an empty name.
        /// </summary>
        private string getChannelName(int id)
        {
            List<FrameChannelList.RowChannel> data = (List<FrameChannelList.RowChannel>)lookUpEditChannel1.Properties.DataSource;
            foreach (FrameChannelList.RowChannel row in data)
            {
                if (row.Id == id) return row.Channel;
            }
            return "";
        }

        /// <summary>
        /// Runs once from the constructor. The lists for rows two to four share
        /// Evaluation.OperationDefs, so a selected index maps straight back into that array in
        /// storeEvaluation.
        /// </summary>
        private void initComboBoxValues()
        {
            comboBoxType1.Properties.Items.AddRange(EvaluationContainer.GetBasicEvaluationTypeNames());
            foreach (string s in Evaluation.OperationForConstantDefs)
            {
                comboBoxOper1.Properties.Items.Add(s);
            }
            foreach (string s in Evaluation.OperationDefs)
            {
                comboBoxType2.Properties.Items.Add(s);
                comboBoxType3.Properties.Items.Add(s);
                comboBoxType4.Properties.Items.Add(s);
            }
        }

        /// <summary>
        /// First resets every editor to its empty state, then overlays the evaluation, if any.
        /// Operations[n] is the operator between channel n and channel n+1, so it goes into the
        /// type combo of row n+2 next to that channel.
        /// </summary>
        private void loadEvaluation()
        {
            comboBoxUnit1.SelectedIndex = -1;
            comboBoxUnit1.Properties.Items.Clear();
            comboBoxType1.SelectedIndex = EvaluationContainer.GetBasicEvaluationIndex(ApplicationOptions.QuickEvaluation.BasicType);
            comboBoxType2.SelectedIndex = 0;
            comboBoxType3.SelectedIndex = 0;
            comboBoxType4.SelectedIndex = 0;
            // An empty area, site, logger and channel normally match no row, leaving the id 0 that
            // the rest of the code reads as no channel.
            selectChannel("", "", "", "", lookUpEditChannel1);
            selectChannel("", "", "", "", lookUpEditChannel2);
            selectChannel("", "", "", "", lookUpEditChannel3);
            selectChannel("", "", "", "", lookUpEditChannel4);
            comboBoxOper1.SelectedIndex = 0;
            spinEditConstant1.EditValue = 1;
            if (evaluation == null) return;
            comboBoxType1.SelectedIndex = EvaluationContainer.GetBasicEvaluationIndex(evaluation.GetType());
            // Setting this channel raises lookUpEditChannel1_EditValueChanged, which fills the
            // unit list through updateUnits before the saved unit text is applied below.
            selectChannel(evaluation.Channels[0].Logger.Area,evaluation.Channels[0].Logger.Site,
                evaluation.Channels[0].Logger.LoggerName,evaluation.Channels[0].ChannelName,lookUpEditChannel1);
            comboBoxUnit1.Text = evaluation.DisplayUnit;
            comboBoxOper1.SelectedIndex = Evaluation.GetOperationForConstantIndex(evaluation.OperationForConstant);
            // A null constant still shows as 1 in the spin editor.
            if (evaluation.Constant == null)
            {
                spinEditConstant1.EditValue = 1;
            }
            else
            {
                spinEditConstant1.EditValue = evaluation.Constant;
            }
            if (evaluation.Operations.Length > 0)
                comboBoxType2.SelectedIndex = Evaluation.GetOperationIndex(evaluation.Operations[0]);
            if (evaluation.Channels.Length > 1)
                selectChannel(evaluation.Channels[1].Logger.Area, evaluation.Channels[1].Logger.Site,
                    evaluation.Channels[1].Logger.LoggerName, evaluation.Channels[1].ChannelName, lookUpEditChannel2);
            if (evaluation.Operations.Length > 1)
                comboBoxType3.SelectedIndex = Evaluation.GetOperationIndex(evaluation.Operations[1]);
            if (evaluation.Channels.Length > 2)
                selectChannel(evaluation.Channels[2].Logger.Area, evaluation.Channels[2].Logger.Site,
                    evaluation.Channels[2].Logger.LoggerName, evaluation.Channels[2].ChannelName, lookUpEditChannel3);
            if (evaluation.Operations.Length > 2)
                comboBoxType4.SelectedIndex = Evaluation.GetOperationIndex(evaluation.Operations[2]);
            if (evaluation.Channels.Length > 3)
                selectChannel(evaluation.Channels[3].Logger.Area, evaluation.Channels[3].Logger.Site,
                    evaluation.Channels[3].Logger.LoggerName, evaluation.Channels[3].ChannelName, lookUpEditChannel4);
        }

        /// <summary>
        /// Turns the editors into evaluation parameters and syncs the container. A missing first
        /// channel or type deletes the evaluation; a failed validate leaves it unchanged. Otherwise
        /// the evaluation is rebuilt only when BasicEvaluationParamsMatch reports a difference, and
        /// the display unit is written back either way. Each exit asks the parent dialog to refresh
        /// its intervals, so the control must be hosted in a DialogCombinationOffline.
        /// </summary>
        private void storeEvaluation()
        {
            if (initializing) return;

            // Id 0 or null means no first channel, and without it there is nothing to evaluate.
            if (lookUpEditChannel1.EditValue == null || (int)lookUpEditChannel1.EditValue == 0 ||
                comboBoxType1.SelectedIndex == -1)
            {
                if (evaluation != null)
                    container.RemoveBasicEvaluation(evaluation);
                evaluation = null;
                ((DialogCombinationOffline)this.ParentForm).UpdateIntervals();
                return;
            }
            if (!validate())
            {
                ((DialogCombinationOffline)this.ParentForm).UpdateIntervals();
                return;
            }

            Type type = EvaluationContainer.BasicEvaluationTypes[comboBoxType1.SelectedIndex];
            List<string> areaNames = new List<string>();
            List<string> siteNames = new List<string>();
            List<string> loggerNames = new List<string>();
            List<string> channelNames = new List<string>();
            List<string> operations = new List<string>();
            string operForConst = "";

            if (lookUpEditChannel1.EditValue != null && (int)lookUpEditChannel1.EditValue != 0)
            {
                areaNames.Add(textBoxArea1.Text);
                siteNames.Add(textBoxSite1.Text);
                loggerNames.Add(textBoxLogger1.Text);
                channelNames.Add(getChannelName((int)lookUpEditChannel1.EditValue));
            }
            // Rows two to four count only when their operation index is above 0 and a channel is
            // picked; index 0 is the empty choice that also clears the row.
            if (comboBoxType2.SelectedIndex > 0 && lookUpEditChannel2.EditValue != null && (int)lookUpEditChannel2.EditValue != 0)
            {
                areaNames.Add(textBoxArea2.Text);
                siteNames.Add(textBoxSite2.Text);
                loggerNames.Add(textBoxLogger2.Text);
                channelNames.Add(getChannelName((int)lookUpEditChannel2.EditValue));
            }
            if (comboBoxType3.SelectedIndex > 0 && lookUpEditChannel3.EditValue != null && (int)lookUpEditChannel3.EditValue != 0)
            {
                areaNames.Add(textBoxArea3.Text);
                siteNames.Add(textBoxSite3.Text);
                loggerNames.Add(textBoxLogger3.Text);
                channelNames.Add(getChannelName((int)lookUpEditChannel3.EditValue));
            }
            if (comboBoxType4.SelectedIndex > 0 && lookUpEditChannel4.EditValue != null && (int)lookUpEditChannel4.EditValue != 0)
            {
                areaNames.Add(textBoxArea4.Text);
                siteNames.Add(textBoxSite4.Text);
                loggerNames.Add(textBoxLogger4.Text);
                channelNames.Add(getChannelName((int)lookUpEditChannel4.EditValue));
            }
            // An operation is kept only if the channel after it was kept. Example: row two set to
            // operation index 2 with a channel, row three at index 0, gives two channels and one
            // operation.
            if (comboBoxType2.SelectedIndex > 0 && channelNames.Count > 1)
            {
                operations.Add(Evaluation.OperationDefs[comboBoxType2.SelectedIndex]);
            }
            if (comboBoxType3.SelectedIndex > 0 && channelNames.Count > 2)
            {
                operations.Add(Evaluation.OperationDefs[comboBoxType3.SelectedIndex]);
            }
            if (comboBoxType4.SelectedIndex > 0 && channelNames.Count > 3)
            {
                operations.Add(Evaluation.OperationDefs[comboBoxType4.SelectedIndex]);
            }
            if (comboBoxOper1.SelectedIndex >= 0)
            {
                operForConst = Evaluation.OperationForConstantDefs[comboBoxOper1.SelectedIndex];
            }
            // The spin editor's value is unboxed as decimal and then converted, so the container
            // compares and stores a double.
            if (!container.BasicEvaluationParamsMatch(evaluation, areaNames.ToArray(), siteNames.ToArray(),
                loggerNames.ToArray(), channelNames.ToArray(), type, operations.ToArray(),
                operForConst, (double)(decimal)spinEditConstant1.EditValue))
            {

                // Time shift, curve settings and position are taken from the old evaluation before
                // it is removed, so the replacement keeps them and stays at the same place in the
                // container.
                TimeSpan timeShift = new TimeSpan();
                bool timeShiftIsActive = false;
                CurveSettings curveSettings = null;
                int index = -1, evaluationIndex = -1;
                if (evaluation != null)
                {
                    timeShift = evaluation.TimeShift;
                    timeShiftIsActive = evaluation.TimeShiftIsActive;
                    index = container.GetEvaluationIndex(evaluation, false);
                    curveSettings = evaluation.CurveSettings;
                    evaluationIndex = container.GetEvaluationIndex(evaluation, false);
                    container.RemoveBasicEvaluation(evaluation);
                }
                // A previous evaluation that the container does not list, or none at all, is
                // appended; otherwise the new one is inserted where the old one stood and gets a
                // copy of its curve settings.
                if (index == -1)
                    evaluation = container.AddBasicEvaluationOffline(areaNames.ToArray(), siteNames.ToArray(),
                        loggerNames.ToArray(), channelNames.ToArray(), type, operations.ToArray(),
                        operForConst, (double)(decimal)spinEditConstant1.EditValue);
                else
                {
                    evaluation = container.InsertBasicEvaluationOffline(index, evaluationIndex, areaNames.ToArray(), siteNames.ToArray(),
                        loggerNames.ToArray(), channelNames.ToArray(), type, operations.ToArray(),
                        operForConst, (double)(decimal)spinEditConstant1.EditValue);
                    evaluation.CurveSettings = new CurveSettings(curveSettings);
                }
                evaluation.TimeShift = timeShift;
                evaluation.TimeShiftIsActive = timeShiftIsActive;
                // Every rebuilt evaluation takes a fresh copy of the container's mean interval.
                evaluation.MeanInterval = new MeanInterval(container.MeanInterval);
            }
            evaluation.DisplayUnit = comboBoxUnit1.Text;
            ((DialogCombinationOffline)this.ParentForm).UpdateIntervals();
        }

        /// <summary>
        /// Only a change of evaluation type on an existing evaluation is checked. A temporary
        /// evaluation of the new type, with the old channels, operations and constant, is passed to
        /// InitUnits; if that returns false, the type combo goes back to the current type and
        /// storeEvaluation stops.
        /// </summary>
        private bool validate()
        {
            if (evaluation != null)
            {
                Type type = EvaluationContainer.BasicEvaluationTypes[comboBoxType1.SelectedIndex];
                // new evaluation type needs new unit, initialize it perhaps
                if (type != evaluation.GetType())
                {
                    Evaluation eval = EvaluationContainer.CreateBacicEvaluation(type, evaluation.Channels, evaluation.Operations,
                        evaluation.OperationForConstant, evaluation.Constant);
                    if (!EvaluationContainer.InitUnits(FindForm(), eval))
                    {
                        comboBoxType1.SelectedIndex = EvaluationContainer.GetBasicEvaluationIndex(evaluation.GetType());
                        comboBoxType1.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sets each row's height and each editor's visibility, then resizes the table to the sum
        /// of its row heights. Row zero holds captions, row one the first channel, rows two to four
        /// the later channels. Each later row opens only when the row above has a channel and the
        /// evaluation is not IsAllValues.
        /// </summary>
        private void updateControls()
        {
            bool visible = ShowColumnCaptions;
            if (visible)
            {
                tableLayoutPanel1.RowStyles[0].Height = 16;
                checkBox.Top = 20;
            }
            else
            {
                tableLayoutPanel1.RowStyles[0].Height = 0;
                checkBox.Top = 4;
            }
            // All rows use the first type combo's height, so they line up.
            int lineHeight = comboBoxType1.Height;
            visible = Checked;
            tableLayoutPanel1.RowStyles[1].Height = lineHeight + comboBoxType1.Margin.Top + comboBoxType1.Margin.Bottom;
            // Unit, type, operator and constant stay hidden until a first channel is chosen; the
            // constant also needs an operator above index 0.
            comboBoxUnit1.Visible = visible && lookUpEditChannel1.EditValue != null && (int)lookUpEditChannel1.EditValue != 0;
            comboBoxType1.Visible = visible && lookUpEditChannel1.EditValue != null && (int)lookUpEditChannel1.EditValue != 0;
            textBoxArea1.Visible = visible;
            textBoxSite1.Visible = visible;
            textBoxLogger1.Visible = visible;
            lookUpEditChannel1.Visible = visible;
            comboBoxOper1.Visible = visible && lookUpEditChannel1.EditValue != null && (int)lookUpEditChannel1.EditValue != 0 && !evaluation.IsAllValues;
            spinEditConstant1.Visible = visible && lookUpEditChannel1.EditValue != null && (int)lookUpEditChannel1.EditValue != 0 && 
                comboBoxOper1.SelectedIndex > 0 && !evaluation.IsAllValues;
            visible = visible && lookUpEditChannel1.EditValue != null && (int)lookUpEditChannel1.EditValue != 0 && !evaluation.IsAllValues;
            if (visible) tableLayoutPanel1.RowStyles[2].Height = lineHeight + panelType2.Margin.Top + panelType2.Margin.Bottom;
            else tableLayoutPanel1.RowStyles[2].Height = 0;
            comboBoxType2.Visible = visible;
            textBoxArea2.Visible = visible && comboBoxType2.SelectedIndex > 0;
            textBoxSite2.Visible = visible && comboBoxType2.SelectedIndex > 0;
            textBoxLogger2.Visible = visible && comboBoxType2.SelectedIndex > 0;
            lookUpEditChannel2.Visible = visible && comboBoxType2.SelectedIndex > 0;
            visible = visible && lookUpEditChannel2.EditValue != null && (int)lookUpEditChannel2.EditValue != 0;
            if (visible) tableLayoutPanel1.RowStyles[3].Height = lineHeight + panelType3.Margin.Top + panelType3.Margin.Bottom;
            else tableLayoutPanel1.RowStyles[3].Height = 0;
            comboBoxType3.Visible = visible;
            textBoxArea3.Visible = visible && comboBoxType3.SelectedIndex > 0;
            textBoxSite3.Visible = visible && comboBoxType3.SelectedIndex > 0;
            textBoxLogger3.Visible = visible && comboBoxType3.SelectedIndex > 0;
            lookUpEditChannel3.Visible = visible && comboBoxType3.SelectedIndex > 0;
            visible = visible && lookUpEditChannel3.EditValue != null && (int)lookUpEditChannel3.EditValue != 0;
            if (visible) tableLayoutPanel1.RowStyles[4].Height = lineHeight + panelType4.Margin.Top + panelType4.Margin.Bottom;
            else tableLayoutPanel1.RowStyles[4].Height = 0;
            comboBoxType4.Visible = visible;
            textBoxArea4.Visible = visible && comboBoxType4.SelectedIndex > 0;
            textBoxSite4.Visible = visible && comboBoxType4.SelectedIndex > 0;
            textBoxLogger4.Visible = visible && comboBoxType4.SelectedIndex > 0;
            lookUpEditChannel4.Visible = visible && comboBoxType4.SelectedIndex > 0;
            // refresh height of table
            int h = Margin.Top + Margin.Bottom;
            for (int i = 0; i < tableLayoutPanel1.RowCount; i++) h += (int)tableLayoutPanel1.RowStyles[i].Height;
            tableLayoutPanel1.Height = h;
        }

        /// <summary>
        /// Puts the id of the first row matching all four names into the editor, or 0 when none
        /// match. Assigning EditValue raises that editor's EditValueChanged handler.
        /// </summary>
        private void selectChannel(string area, string site, string loggerID, string channel, DevExpress.XtraEditors.LookUpEditBase edit)
        {
            List<FrameChannelList.RowChannel> data = (List<FrameChannelList.RowChannel>)edit.Properties.DataSource;
            int id = 0;
            foreach (FrameChannelList.RowChannel row in data)
            {
                if (row.Area == area && row.Site == site && row.LoggerID == loggerID && row.Channel == channel)
                {
                    id = row.Id;
                    break;
                }
            }
            edit.EditValue = id;
        }

        /// <summary>
        /// Clears the three read-only text boxes, then fills them from the data-source row whose id
        /// equals the editor's value. No matching row, such as id 0, leaves them empty.
        /// </summary>
        private void updateChannel(DevExpress.XtraEditors.LookUpEditBase edit,
            DevExpress.XtraEditors.TextEdit area,
            DevExpress.XtraEditors.TextEdit site,
            DevExpress.XtraEditors.TextEdit logger)
        {
            area.Text = "";
            site.Text = "";
            logger.Text = "";
            List<FrameChannelList.RowChannel> data = (List<FrameChannelList.RowChannel>)edit.Properties.DataSource;
            FrameChannelList.RowChannel row = null;
            foreach (FrameChannelList.RowChannel rp in data)
            {
                if (rp.Id == (int)edit.EditValue)
                {
                    row = rp;
                    break;
                }
            }
            if (row != null)
            {
                area.Text = row.Area;
                site.Text = row.Site;
                logger.Text = row.LoggerID;
            }
        }

        /// <summary>
        /// Refills the unit list from the evaluation's default channel and its consumption flag. If
        /// no unit is selected and the list is not empty, the channel's own display unit is tried
        /// as the text; when that text is not in the list, the first unit is selected.
        /// </summary>
        private void updateUnits()
        {
            if (evaluation == null) return;
            string[] units = UnitCollection.GetDisplayUnits(evaluation.DefaultChannel, evaluation.IsConsumption);
            comboBoxUnit1.Properties.Items.Clear();
            comboBoxUnit1.Properties.Items.AddRange(units);
            if (units.Length > 0 && comboBoxUnit1.SelectedIndex == -1)
            {
                comboBoxUnit1.Text = evaluation.DefaultChannel.DisplayUnit;
                if (comboBoxUnit1.SelectedIndex == -1) comboBoxUnit1.SelectedIndex = 0;
            }
        }
        #endregion

        #region properties
        /// <summary>
        /// The checkbox text is the row's caption.
        /// </summary>
        public string Caption
        {
            get
            {
                return checkBox.Text;
            }
            set
            {
                checkBox.Text = value;
            }
        }

        /// <summary>
        /// Setting this goes through the checkbox, so checkBox_CheckedChanged runs and updates the
        /// evaluation's active flag and the parent's intervals.
        /// </summary>
        public bool Checked
        {
            get
            {
                return checkBox.Checked;
            }
            set
            {
                checkBox.Checked = value;
            }
        }

        /// <summary>
        /// The setter reruns the layout so the caption row opens or closes at once.
        /// </summary>
        public bool ShowColumnCaptions
        {
            get
            {
                return _ShowColumnCaptions;
            }
            set
            {
                _ShowColumnCaptions = value;
                updateControls();
            }
        }
        #endregion

        #region events /  event handling
        /// <summary>
        /// The checkbox drives both the evaluation's IsActive flag and whether any editor is
        /// visible.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            if (evaluation != null) evaluation.IsActive = checkBox.Checked;
            updateControls();
            ((DialogCombinationOffline)this.ParentForm).UpdateIntervals();
        }

        /// <summary>
        /// Unlike rows two to four, this handler does not check recursionLevel, since no cascade
        /// resets the first channel. It refreshes units after storing because storing may create or
        /// replace the evaluation.
        /// </summary>
        private void lookUpEditChannel1_EditValueChanged(object sender, EventArgs e)
        {
            updateChannel(lookUpEditChannel1, textBoxArea1, textBoxSite1, textBoxLogger1);
            storeEvaluation();
            updateUnits();
            updateControls();
        }

        private void lookUpEditChannel2_EditValueChanged(object sender, EventArgs e)
        {
            updateChannel(lookUpEditChannel2, textBoxArea2, textBoxSite2, textBoxLogger2);
            // During a cascade from a type handler, only the text boxes are updated; the outer
            // handler stores and re-lays out once.
            if (recursionLevel == 0)
            {
                storeEvaluation();
                updateControls();
            }
        }

        private void lookUpEditChannel3_EditValueChanged(object sender, EventArgs e)
        {
            updateChannel(lookUpEditChannel3, textBoxArea3, textBoxSite3, textBoxLogger3);
            if (recursionLevel == 0)
            {
                storeEvaluation();
                updateControls();
            }
        }

        private void lookUpEditChannel4_EditValueChanged(object sender, EventArgs e)
        {
            updateChannel(lookUpEditChannel4, textBoxArea4, textBoxSite4, textBoxLogger4);
            if (recursionLevel == 0)
            {
                storeEvaluation();
                updateControls();
            }
        }

        /// <summary>
        /// Choosing the empty operation clears this row and every row below it. recursionLevel
        /// stays raised while the lower combos and channel are reset, so their handlers do not each
        /// rebuild the evaluation.
        /// </summary>
        private void comboBoxType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxType2.SelectedIndex <= 0)
            {
                recursionLevel++;
                comboBoxType4.SelectedIndex = 0;
                comboBoxType3.SelectedIndex = 0;
                selectChannel("", "", "", "", lookUpEditChannel2);
                recursionLevel--;
            }
            storeEvaluation();
            updateControls();
        }

        private void comboBoxType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears rows three and four. The store is skipped when this runs inside row two's
            // cascade.
            if (comboBoxType3.SelectedIndex <= 0)
            {
                recursionLevel++;
                comboBoxType4.SelectedIndex = 0;
                selectChannel("", "", "", "", lookUpEditChannel3);
                recursionLevel--;
            }
            if (recursionLevel == 0)
            {
                storeEvaluation();
                updateControls();
            }
        }

        private void comboBoxType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears only row four, and like row three skips storing inside a cascade.
            if (comboBoxType4.SelectedIndex <= 0)
            {
                recursionLevel++;
                selectChannel("", "", "", "", lookUpEditChannel4);
                recursionLevel--;
            }
            if (recursionLevel == 0)
            {
                storeEvaluation();
                updateControls();
            }
        }

        /// <summary>
        /// Shared by the operator combo and the constant spin editor, since both only feed the
        /// evaluation's parameters.
        /// </summary>
        private void EvaluationChanged(object sender, EventArgs e)
        {
            storeEvaluation();
            updateControls();
        }

        /// <summary>
        /// Writes the unit straight into the evaluation, skipping storeEvaluation; an index of -1
        /// stores an empty unit.
        /// </summary>
        private void comboBoxUnit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initializing) return;
            if (comboBoxUnit1.SelectedIndex == -1)
                evaluation.DisplayUnit = "";
            else evaluation.DisplayUnit = comboBoxUnit1.Text;
            updateControls();
        }

        /// <summary>
        /// The consumption flag is read before and after storing, because a new type can rebuild
        /// the evaluation as another class. The unit list is rebuilt only when that flag changes.
        /// </summary>
        private void comboBoxType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (initializing) return;
            bool isConsumption = evaluation.IsConsumption;
            storeEvaluation();
            bool isConsumption2 = evaluation.IsConsumption;
            if (isConsumption != isConsumption2) updateUnits();
            updateControls();
        }
        #endregion

        #region public methods
        /// <summary>
        /// The channel source must be a List of FrameChannelList.RowChannel, because the lookup
        /// helpers cast it to that type. The try/finally clears initializing even if loading
        /// throws, so later edits are stored again.
        /// </summary>
        public void Setup(object channelDataSource, EvaluationContainerOffline container, Evaluation evaluation)
        {
            initializing = true;
            try
            {
                lookUpEditChannel1.Properties.DataSource = channelDataSource;
                lookUpEditChannel2.Properties.DataSource = channelDataSource;
                lookUpEditChannel3.Properties.DataSource = channelDataSource;
                lookUpEditChannel4.Properties.DataSource = channelDataSource;
                this.container = container;
                this.evaluation = evaluation;
                loadEvaluation();
                updateControls();
            }
            finally
            {
                initializing = false;
            }
        }

        /// <summary>
        /// Starts the row empty; an evaluation is first created when the user picks a channel.
        /// </summary>
        public void Setup(object channelDataSource, EvaluationContainerOffline container)
        {
            Setup(channelDataSource, container, null);
        }

        /// <summary>
        /// Blocks only the case of a checked row dividing by a constant of 0. It shows the resource
        /// error text, puts the cursor in the constant and returns false so the caller can stay
        /// open.
        /// </summary>
        public bool ValidateValues()
        {
            if (checkBox.Checked &&
                comboBoxOper1.Text == "/" && spinEditConstant1.Value == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(BriteNo.Properties.Resources.ErrorZeroDivision,
                    BriteNo.Properties.Resources.Error,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                spinEditConstant1.Focus();
                spinEditConstant1.SelectAll();
                return false;
            }
            return true;
        }
        #endregion
    }
}
