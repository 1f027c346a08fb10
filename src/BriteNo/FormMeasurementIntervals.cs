/*
 * Modal picker listing the data files of one directory with their first and last values and, for
 * detailed files, their active channels. Execute must assign Directory before ShowDialog, because
 * that setter scans the files, binds the list to the grid and sets up its columns. The dialog
 * closes with OK by the OK button or by a double-click on a row. FileName then reads the focused
 * row.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.Data;

namespace BriteNo
{
  public partial class FormMeasurementIntervals : XtraForm
  {
    private List<MeasurementInterval> _DataSource = new List<MeasurementInterval>();

    public FormMeasurementIntervals()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Write-only. Rebuilds the list from scratch on each set. A file whose extension after the dot
    /// parses as an int, e.g. ".001", is opened as a detailed file. ".DYS" or ".HRS" in any case is
    /// opened as a statistical file. All other files are skipped.
    /// </summary>
    private string Directory
    {
      set
      {
        _DataSource.Clear();
        var di=new DirectoryInfo(value);
        int n;
        foreach (FileInfo fi in di.GetFiles())
          if (fi.Extension!="" && int.TryParse(fi.Extension.Substring(1), out n))
          {
            DataFileDetailed dfd = new DataFileDetailed(fi.FullName);
            MeasurementInterval mi = new MeasurementInterval(fi.Name, dfd.LoggerHeader.FirstValue, dfd.LoggerHeader.LastValue);
            // Reads four channel headers by index. A channel whose mode is None keeps its default;
            // otherwise it shows as number-mode, a space, then the name.
            if (dfd.ChannelHeader[0].ChannelMode!=ChannelModeType.None)
              mi._Channel1 = dfd.ChannelHeader[0].ChannelNumberMode + " " + dfd.ChannelHeader[0].ChannelName;
            if (dfd.ChannelHeader[1].ChannelMode!=ChannelModeType.None)
              mi._Channel2 = dfd.ChannelHeader[1].ChannelNumberMode + " " + dfd.ChannelHeader[1].ChannelName;
            if (dfd.ChannelHeader[2].ChannelMode!=ChannelModeType.None)
              mi._Channel3 = dfd.ChannelHeader[2].ChannelNumberMode + " " + dfd.ChannelHeader[2].ChannelName;
            if (dfd.ChannelHeader[3].ChannelMode!=ChannelModeType.None)
              mi._Channel4 = dfd.ChannelHeader[3].ChannelNumberMode + " " + dfd.ChannelHeader[3].ChannelName;
            _DataSource.Add(mi);
          }
          else if (string.Compare(fi.Extension, ".DYS", true)==0 || string.Compare(fi.Extension, ".HRS", true)==0)
          {
            DataFileStatistical dfs = new DataFileStatistical(fi.FullName);
            _DataSource.Add(new MeasurementInterval(fi.Name, dfs.FirstValue, dfs.LastValue));
          }
        gridControl.DataSource = _DataSource;
        // Columns are addressed by index, so this depends on the column order the grid builds from
        // MeasurementInterval.
        gridView.Columns[0].SortOrder = ColumnSortOrder.Ascending;
        gridView.Columns[1].DisplayFormat.FormatString="G";
        gridView.Columns[2].DisplayFormat.FormatString="G";
        gridView.BestFitColumns();
      }
    }
    private string FileName
    {
      get
      {
        object row = gridView.GetFocusedRow();
        // Null when no row has focus, e.g. when the directory held no matching files.
        return row == null ? null : ((MeasurementInterval)row).FileName;
      }
    }

    public static string Execute(Form aOwner, string aDirectory)
    {
      // Returns null if the dialog ends with anything but OK; the form is disposed after FileName
      // has been read.
      using (FormMeasurementIntervals fmi = new FormMeasurementIntervals())
      {
        fmi.Directory=aDirectory;
        if (fmi.ShowDialog(aOwner)!=DialogResult.OK)
          return null;
        else
          return fmi.FileName;
      }
    }

    private void gridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
    {
      // A click count of two or more sets DialogResult to OK, which closes the modal dialog just
      // as the OK button does.
      if (e.Clicks>=2)
        DialogResult = DialogResult.OK;
    }

  }
}
