/*
 * Shows a modal dialog for editing a date and time, writing the result back only when the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    public partial class Dialog2ndXAxis : DevExpress.XtraEditors.XtraForm
    {
        #region Construction

        public Dialog2ndXAxis()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns true and replaces from only on OK; on cancel from stays unchanged. The using
        /// block disposes the form after its controls have been read.
        /// </summary>
        public static bool Execute(ref DateTime from)
        {
            using (Dialog2ndXAxis dialog = new Dialog2ndXAxis())
            {
                dialog.fillControls(from);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dialog.applyChanges(ref from);
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region Control activities

        private void fillControls(DateTime from)
        {
            dateEditFrom.DateTime = from;
            timeEditFrom.Time = from;
        }

        private void applyChanges(ref DateTime from)
        {
            // Takes the calendar date from the date editor and the time of day from the time
            // editor, so any time part held by the date editor is dropped.
            from = dateEditFrom.DateTime.Date + timeEditFrom.Time.TimeOfDay;
        }

        #endregion

        #region Events

        /// <summary>
        /// Runs on the date editor's EditValueChanged event. Select takes a start and a length, so
        /// it highlights the first separatorIndex - 1 characters.
        /// </summary>
        private void dateEdit_Enter(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.DateEdit dateEdit = sender as DevExpress.XtraEditors.DateEdit;
            if (dateEdit.Text != null)
            {
                int separatorIndex = dateEdit.Text.IndexOf(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator);
                if (separatorIndex > 0)
                    dateEdit.Select(0, separatorIndex - 1);
            }
        }

        #endregion
    }
}
