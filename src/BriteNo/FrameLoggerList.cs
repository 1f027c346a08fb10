/*
 * Finds logger folders under the configured data path, nested as area, site and logger, and shows
 * them as grid rows that the user can evaluate, open or locate. LoadData walks the three folder
 * levels and reads one numbered data file per logger to fill in header names and up to four active
 * channel names, then binds the list to the grid. LoadLogger builds the same kind of row for a
 * single known folder. When the frame sits in FormBrowse, moving the grid focus also selects the
 * matching tree branch.
 */
namespace BriteNo {
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using DevExpress.XtraEditors;
  using BriteNo.EvaluationNew;
  using DevExpress.XtraGrid.Views.Grid;
  using DevExpress.XtraGrid.Views.Base;

  public partial class FrameLoggerList : FrameCommon {
    public FrameLoggerList() : base(FrameType.Data) {
      InitializeComponent();
    }

    public override GridView gridView {
      get { return gvLoggers; }
    }

    /// <summary>
    /// The value is used as the grid's filter expression exactly as given, so quotes inside values
    /// must already be escaped.
    /// </summary>
    public string Filter {
      set {
        gvLoggers.ActiveFilterString = value;
      }
    }

    /// <summary>
    /// A VisibleIndex of -1 hides the address column, so the address and date columns are never
    /// both shown.
    /// </summary>
    public bool AddressColumnFirst {
      set {
        if (value) {
          gcLoggerAddress.VisibleIndex = 0;
          gcDateTime.Visible = false;
        } else {
          gcLoggerAddress.VisibleIndex = -1;
          gcDateTime.Visible = true;
        }
      }
    }

    public LoggerRow FocusedRow {
      get { return (LoggerRow)gvLoggers.GetFocusedRow(); }
    }

    /// <summary>
    /// Returns null if the folder is missing. Otherwise the row starts with the folder names and
    /// the folder's last write time, and the header of the first file with a numeric extension
    /// overrides the names. Unlike LoadData, the file name need not match the logger folder.
    /// </summary>
    public static LoggerRow LoadLogger(string area, string site, string logger) {
      string dir = ApplicationOptions.DataPath;
      dir = Path.Combine(dir, area);
      dir = Path.Combine(dir, site);
      dir = Path.Combine(dir, logger);
      if(!Directory.Exists(dir)) return null;
      DirectoryInfo di = new DirectoryInfo(dir);
      LoggerRow r = new LoggerRow();
      r.Area = area;
      r.Site = site;
      r.LoggerID = logger;
      r.DateTime = di.LastWriteTime;
      r.Directory = di.FullName;
      FileInfo[] files = di.GetFiles();
      int number;
      string extension;
      foreach(FileInfo f in files) {
        extension = "";
        // An extension such as ".001" becomes "001" and parses to 1; a file with no extension
        // gives "", which does not parse and is skipped.
        if(f.Extension.Length > 0) extension = f.Extension.Substring(1);
        if(int.TryParse(extension, out number)) {
          DataFileDetailed dfd = new DataFileDetailed(f.FullName);
          r.Area = dfd.LoggerHeader.Area;
          r.Site = dfd.LoggerHeader.Site;
          r.LoggerID = dfd.LoggerHeader.Logger;
          r.FileName = f.FullName;
          // cc counts every channel header, active or not, so each channel keeps its slot: for
          // headers active, inactive, active, Channel1 and Channel3 are set and Channel2 stays
          // empty. Headers after the fourth are ignored.
          int cc = 1;
          foreach(DataFileDetailedChannelHeader dfdc in dfd.ChannelHeader) {
            if(dfdc is DataFileDetailedChannelHeaderActive) {
              switch(cc) {
                case 1: r.Channel1 = dfdc.ChannelName; break;
                case 2: r.Channel2 = dfdc.ChannelName; break;
                case 3: r.Channel3 = dfdc.ChannelName; break;
                case 4: r.Channel4 = dfdc.ChannelName; break;
              }
            }
            cc++;
          }
          break;
        }
      }
      return r;
    }

    public void LoadData() {
      List<LoggerRow> loggers = new List<LoggerRow>();
      DirectoryInfo di = new DirectoryInfo(ApplicationOptions.DataPath);
      if(di.Exists) {
        DirectoryInfo[] dirAreas = di.GetDirectories();
        string area;
        DirectoryInfo[] dirSites;
        string site;
        DirectoryInfo[] dirLoggers;
        LoggerRow lr;
        FileInfo[] files;
        int number;
        string extension;
        foreach(DirectoryInfo diArea in dirAreas) {
          area = diArea.Name;
          dirSites = diArea.GetDirectories();
          foreach(DirectoryInfo diSite in dirSites) {
            site = diSite.Name;
            dirLoggers = diSite.GetDirectories();
            foreach(DirectoryInfo diLogger in dirLoggers) {
              lr = new LoggerRow();
              lr.Area = area;
              lr.Site = site;
              lr.LoggerID = diLogger.Name;
              lr.DateTime = diLogger.LastWriteTime;
              lr.Directory = diLogger.FullName;
              files = diLogger.GetFiles();
              foreach(FileInfo f in files) {
                extension = "";
                if(f.Extension.Length > 0) extension = f.Extension.Substring(1);
                if(int.TryParse(extension, out number)) {
                  // Only a numbered file whose base name equals the logger folder name, ignoring
                  // case, is read; the loop stops after the first such file.
                  if(string.Compare(Path.GetFileNameWithoutExtension(f.Name), lr.LoggerID, true) == 0) {
                    DataFileDetailed dfd = new DataFileDetailed(f.FullName);
                    lr.Area = dfd.LoggerHeader.Area;
                    lr.Site = dfd.LoggerHeader.Site;
                    lr.LoggerID = dfd.LoggerHeader.Logger;
                    lr.FileName = f.FullName;
                    int cc = 1;
                    foreach(DataFileDetailedChannelHeader dfdc in dfd.ChannelHeader) {
                      if(dfdc is DataFileDetailedChannelHeaderActive) {
                        switch(cc) {
                          case 1: lr.Channel1 = dfdc.ChannelName; break;
                          case 2: lr.Channel2 = dfdc.ChannelName; break;
                          case 3: lr.Channel3 = dfdc.ChannelName; break;
                          case 4: lr.Channel4 = dfdc.ChannelName; break;
                        }
                      }
                      cc++;
                    }
                    break;
                  }
                }
              }
              // Area and site come from the folder names here, while LoggerID may already have
              // been replaced by the value in the file header.
              lr.Address = StoredLoggers.LoadLoggerAddress(area, site, lr.LoggerID);
              // A logger is listed only if at least one channel name is filled.
              if((!string.IsNullOrEmpty(lr.Channel1))
              || (!string.IsNullOrEmpty(lr.Channel2))
              || (!string.IsNullOrEmpty(lr.Channel3))
              || (!string.IsNullOrEmpty(lr.Channel4))) {
                loggers.Add(lr);
              }
            }
          }
        }
      }
      // The list is built again on every call, so it replaces any rows bound earlier.
      gcLoggers.DataSource = loggers;
    }

    /// <summary>
    /// Evaluates only the focused row, with the whole time range. Evaluation runs only if
    /// preparation returns true, and any exception is shown in an error box instead of being thrown
    /// to the caller.
    /// </summary>
    public void Evaluate() {
      try {
        LoggerRow lr = (LoggerRow)gvLoggers.GetRow(gvLoggers.FocusedRowHandle);
        List<LoggerRow> loggers = new List<LoggerRow>();
        loggers.Add(lr);
        FormChart fc = FormChart.CreateOffline(ParentForm);
        if (fc.PrepareEvalOffline(loggers, EvaluationContainerOffline.TimeSelectionType.All, null)) {
          fc.EvaluateOffline(ParentForm);
        }
      }
      catch (Exception ex) {
        XtraMessageBox.Show(this, ex.Message, Properties.Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private static string EscapeFilterValue(string value) {
      // Doubles single quotes so a value stays inside its quoted filter literal: a'b becomes a''b.
      // Null stays null and adds nothing to the string.
      return value == null ? null : value.Replace("'", "''");
    }

    public void FindRow(string aArea, string aSite, string aLoggerID) {
      // The filter is set and cleared inside one BeginUpdate/EndUpdate pair, so the grid is not
      // repainted in between. The row focused afterwards is then scrolled into view.
      gvLoggers.BeginUpdate();
      gvLoggers.ActiveFilterString = "[Area]='" + EscapeFilterValue(aArea) + "' AND [Site]='" + EscapeFilterValue(aSite) + "' AND [LoggerID]='" + EscapeFilterValue(aLoggerID) + '\'';
      gvLoggers.ActiveFilterString = "";
      gvLoggers.EndUpdate();
      gvLoggers.MakeRowVisible(gvLoggers.FocusedRowHandle, false);
    }

    public override void Open(object aEntityID) {
      // Ignores aEntityID and loads the logger record from the data file of the focused row.
      LoggerRow lr = (LoggerRow)gvLoggers.GetRow(gvLoggers.FocusedRowHandle);
      LoggerRecord logger = new LoggerRecord();
      logger.LoadFromFile(lr.FileName, true);
      FormLogger.Execute(ParentForm, logger, FormLoggerStyle.Open, null);
    }

    public override void Delete(object aEntityID) {
      FormBrowse.LogWrite("Under construction", "Under construction FrameLoggerList.Delete");
      XtraMessageBox.Show("Under construction");
    }

    public override void PrintPreview() {
      PrintingPreview.ExecutePrintPreview(gcLoggers);
    }

    public override void ExportWysiwyg() {
      DialogExportGridWysiwyg.Execute(gvLoggers, "briteno_export");
    }

    public void gvLoggers_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e) {
      if((e.Button == MouseButtons.Left) && (e.Clicks >= 2)) {
          Evaluate();
      }
    }

    /// <summary>
    /// GetRow gives null when no row is focused, and the null check covers that case before the
    /// tree is searched.
    /// </summary>
    private void gvLoggers_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
      if(ParentForm is FormBrowse) {
        LoggerRow dr = (LoggerRow)gvLoggers.GetRow(e.FocusedRowHandle);
        if(dr != null) FrameTree.FindBranch(FrameType.Logger, dr.Area, dr.Site, dr.LoggerID);
      }
    }
  }
}
