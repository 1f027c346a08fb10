// Stand-in for the missing FrameCurveType: written from this program's calls (DialogCurveTypes), after the pattern of FrameYScale.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriteNo.EvaluationNew
{
    public class FrameCurveType : UserControl
    {
        public class SetupParams
        {
            public Evaluation Evaluation;
        }

        public class Values
        {
            public Type BasicEvalType;
        }

        private LabelControl labelName;
        private ComboBoxEdit comboBoxType;
        private SetupParams setup;

        public FrameCurveType()
        {
            labelName = new LabelControl();
            labelName.AutoSize = false;
            labelName.AutoEllipsis = true;
            labelName.SetBounds(12, 7, 200, 20);
            comboBoxType = new ComboBoxEdit();
            comboBoxType.SetBounds(220, 4, 160, 20);
            comboBoxType.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            comboBoxType.Properties.Items.AddRange(EvaluationContainer.GetBasicEvaluationTypeNames());
            Controls.Add(labelName);
            Controls.Add(comboBoxType);
            Size = new Size(392, 30);
        }

        public void Setup(SetupParams aSetup)
        {
            setup = aSetup;
            labelName.Text = aSetup.Evaluation.ChartName;
        }

        public void FillControls(Values aValues)
        {
            // A type that is not basic leaves no selection, and ApplyChanges then keeps the
            // evaluation's own type.
            comboBoxType.SelectedIndex = EvaluationContainer.IsBasicEvaluation(aValues.BasicEvalType) ? EvaluationContainer.GetBasicEvaluationIndex(aValues.BasicEvalType) : -1;
        }

        public void ApplyChanges(Values aValues)
        {
            // Setup must have been called before this runs.
            aValues.BasicEvalType = comboBoxType.SelectedIndex >= 0 ? EvaluationContainer.BasicEvaluationTypes[comboBoxType.SelectedIndex] : setup.Evaluation.GetType();
        }

        // A changed type needs its units (a consumption has other units than a value): a trial
        // evaluation of the new type over the curve's channels asks for them, as FrameCombinationOffline does.
        public bool ValidateValues(ChannelData aChannel)
        {
            // With no type selected there is no change to check.
            if (comboBoxType.SelectedIndex < 0)
            {
                return true;
            }
            Type type = EvaluationContainer.BasicEvaluationTypes[comboBoxType.SelectedIndex];
            Evaluation evaluation = setup.Evaluation;
            // The same type keeps the curve's existing units.
            if (type == evaluation.GetType())
            {
                return true;
            }
            // The array is copied so the curve's own channels stay untouched. Only the first
            // channel is replaced, by aChannel.
            ChannelData[] channels = (ChannelData[])evaluation.Channels.Clone();
            channels[0] = aChannel;
            Evaluation trial = EvaluationContainer.CreateBacicEvaluation(type, channels, evaluation.Operations, evaluation.OperationForConstant, evaluation.Constant);
            // False when no units can be set for the new type. Focus then returns to the type box.
            if (!EvaluationContainer.InitUnits(FindForm(), trial))
            {
                comboBoxType.Focus();
                return false;
            }
            return true;
        }
    }
}
