// Stand-in for the missing FormStatistics: written from this program's calls (FormChart); shows the statistics in a grid.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriteNo.Properties;

namespace BriteNo.EvaluationNew
{
    public class FormStatistics : DevExpress.XtraEditors.XtraForm
    {
        private GridControl gridControl;
        private GridView gridView;

        public FormStatistics()
        {
            gridControl = new GridControl();
            gridView = new GridView();
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            // The grid is read-only.
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsView.ShowGroupPanel = false;
            // Field names must match the Statistics property names, because the grid binds columns
            // by FieldName.
            addColumn("SeriesName", Resources.Curve);
            addColumn("Minimum", EvaluationMin.rsName);
            addColumn("MinimumOccurrence", EvaluationMin.rsName + " - " + Resources.DateTime);
            addColumn("Maximum", EvaluationMax.rsName);
            addColumn("MaximumOccurrence", EvaluationMax.rsName + " - " + Resources.DateTime);
            addColumn("Average", EvaluationAverage.rsName);
            addColumn("Unit", Resources.DisplayUnit);
            addColumn("Consumption", EvaluationConsumption.rsName);
            addColumn("ConsumptionUnit", Resources.Consumption + " - " + Resources.DisplayUnit);
            gridControl.Dock = DockStyle.Fill;
            Controls.Add(gridControl);
            ClientSize = new Size(820, 160);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            Text = "Statistics";
        }

        private void addColumn(string aFieldName, string aCaption)
        {
            GridColumn column = new GridColumn();
            column.FieldName = aFieldName;
            column.Caption = aCaption;
            gridView.Columns.Add(column);
            column.Visible = true;
            // Columns appear in the order addColumn is called.
            column.VisibleIndex = gridView.Columns.Count - 1;
        }

        public void LoadData(List<Statistics> aStatistics)
        {
            // A fresh list, so the grid sees the values just computed.
            gridControl.DataSource = new List<Statistics>(aStatistics);
        }
    }
}
