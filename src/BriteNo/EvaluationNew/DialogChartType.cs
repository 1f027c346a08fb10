/*
 * Lets the user pick one of four Nevron series types in a modal radio-group dialog. Execute
 * creates the dialog, fills the radio group from BasicSeriesType with captions from resources,
 * preselects the caller's type, and on OK writes the selection back through the ref parameter. On
 * Cancel the argument is left unchanged and false is returned.
 */
using System.Windows.Forms;
using Nevron.Chart;

namespace BriteNo.EvaluationNew
{
    public partial class DialogChartType : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The order of this array sets the order of the radio items.
        /// </summary>
        public static readonly SeriesType[] BasicSeriesType = new SeriesType[]
			{
				SeriesType.StepLine,
				SeriesType.SmoothLine,
        SeriesType.Bar,
				SeriesType.Point
			};


        public DialogChartType()
        {
            InitializeComponent();
        }

        public static bool Execute(ref SeriesType type)
        {
            using (DialogChartType dlg = new DialogChartType())
            {

                dlg.setupControls();
                dlg.fillControls(type);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // If OK is pressed without a new choice, EditValue still holds the incoming
                    // type, so it comes back unchanged.
                    dlg.applyChanges(ref type);
                    return true;
                }
                return false;
            }
        }


        private void setupControls()
        {
            this.radioGroupChartType.Properties.Items.Clear();
            for (int i = 0; i < BasicSeriesType.Length; i++)
            {
                // Each item's value is the enum itself, so EditValue can be cast straight back to
                // SeriesType.
                this.radioGroupChartType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(BasicSeriesType[i], getBasicSeriesTypeName((BasicSeriesType[i]))));
            }
        }


        private void fillControls(SeriesType type)
        {
            this.radioGroupChartType.EditValue = type;
        }

        private void applyChanges(ref SeriesType type)
        {
            type = (SeriesType)this.radioGroupChartType.EditValue;
        }


        private int getBasicSeriesTypeIndex(SeriesType type)
        {
            for (int i = 0; i < BasicSeriesType.Length; i++)
                if (type == BasicSeriesType[i])
                    return i;

            return -1;
        }

        private string getBasicSeriesTypeName(SeriesType type)
        {
            switch (type)
            {
                case SeriesType.Bar:
                    return Properties.Resources.SeriesTypeBar;
                case SeriesType.StepLine:
                    return Properties.Resources.SeriesTypeStepLine;
                case SeriesType.SmoothLine:
                    return Properties.Resources.SeriesTypeSmoothLine;
                case SeriesType.Point:
                    return Properties.Resources.SeriesTypePoint;
                default:
                    // A type outside the four handled cases gets an empty caption.
                    return "";
            }
        }

    }
}
