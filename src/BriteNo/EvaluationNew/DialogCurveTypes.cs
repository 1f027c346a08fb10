/*
 * Modal dialog that shows one FrameCurveType panel per evaluation from the container, loads each
 * panel with that evaluation's current runtime type, and on OK writes the chosen basic evaluation
 * type back through the container. Execute fixes the call order: setup builds the panels,
 * fillControls loads them, ShowDialog runs, and applyChanges follows only on OK. The frames list
 * and evaluations array share indexes, so frame i always belongs to evaluation i.
 */
namespace BriteNo.EvaluationNew
{
    using DevExpress.XtraEditors;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Resources;

    public class DialogCurveTypes : XtraForm
    {
        private SimpleButton buttonCancel;
        private SimpleButton buttonOK;
        private IContainer components = null;
        private List<FrameCurveType> frames;
        private Evaluation[] evaluations;

        public DialogCurveTypes()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Reads each frame's values and changes the matching evaluation's basic type by looking up
        /// its container index (passing false); depends on setup having built the frames in the
        /// same order.
        /// </summary>
        private void applyChanges(Evaluation[] evaluations, EvaluationContainer container)
        {
            for (int i = 0; i < evaluations.Length; i++)
            {
                FrameCurveType.Values values = new FrameCurveType.Values();
                this.frames[i].ApplyChanges(values);
                container.ChangeBasicEvaluationType(container.GetEvaluationIndex(evaluations[i], false), values.BasicEvalType);
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // If any frame fails validation, DialogResult stays unset and the dialog remains open.
            if (this.validateValues())
            {
                base.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void fillControls(Evaluation[] evaluations)
        {
            for (int i = 0; i < evaluations.Length; i++)
            {
                FrameCurveType.Values values;
                // Uses the evaluation's runtime type, so each frame starts from the type currently
                // in use.
                values = new FrameCurveType.Values
                {
                    BasicEvalType = evaluations[i].GetType()
                };
                this.frames[i].FillControls(values);
            }
        }

        public static bool Execute(EvaluationContainer container)
        {
            using (DialogCurveTypes dialog = new DialogCurveTypes())
            {
                Evaluation[] evaluations = container.GetEvaluations(true);
                // Kept so validateValues, run from the OK click, can pair each frame with its
                // evaluation.
                dialog.evaluations = evaluations;
                dialog.setup(evaluations);
                dialog.fillControls(evaluations);
                // The Cancel button returns DialogResult.Cancel, so Execute returns false and
                // nothing is changed.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dialog.applyChanges(evaluations, container);
                    return true;
                }
                return false;
            }
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DialogCurveTypes));
            this.buttonOK = new SimpleButton();
            this.buttonCancel = new SimpleButton();
            base.SuspendLayout();
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            base.AcceptButton = this.buttonOK;
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            base.Controls.Add(this.buttonCancel);
            base.Controls.Add(this.buttonOK);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "DialogCurveTypes";
            base.ShowInTaskbar = false;
            base.ResumeLayout(false);
        }

        private void setup(Evaluation[] evaluations)
        {
            // Frames stack downward from 10 pixels; each frame's height moves top and grows the
            // form, e.g. two 40-pixel frames put the second at 50 and add 80 to the form height.
            int top = 10;
            this.frames = new List<FrameCurveType>();
            for (int i = 0; i < evaluations.Length; i++)
            {
                FrameCurveType.SetupParams param;
                FrameCurveType control = new FrameCurveType
                {
                    Parent = this,
                    Left = 0,
                    Top = top
                };
                top += control.Height;
                this.frames.Add(control);
                base.Height += control.Height;
                param = new FrameCurveType.SetupParams
                {
                    Evaluation = evaluations[i]
                };
                control.Setup(param);
            }
        }

        private bool validateValues()
        {
            for (int i = 0; i < this.evaluations.Length; i++)
            {
                // Each frame is checked against its evaluation's DefaultChannel; the first failure
                // stops the loop.
                if (!this.frames[i].ValidateValues(this.evaluations[i].DefaultChannel))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
