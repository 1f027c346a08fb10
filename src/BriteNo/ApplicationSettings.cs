/*
 * Persists per-user UI and evaluation preferences in one XML file under the users' data folder.
 * Each settings class names its own section through a Path constant. UserSettings has a Load and a
 * Save method for each class, and each passes FileName, that section path and the object to
 * NestingXmlSerializer, so all sections share the same file. Loading never throws: any exception
 * yields a freshly constructed object, so the constructors' values act as the defaults. Saving
 * shows the exception message in an error box instead of propagating it, so callers get no signal
 * that a save failed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Design;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml.Schema;
using SelmeVia;
using BriteNo.Properties;

namespace BriteNo
{
    /// <summary>
    /// Stateless: every call rebuilds the file name and then reads or writes one section, so
    /// nothing is cached between a Load and a Save.
    /// </summary>
    public static class UserSettings
    {

        // {AppRoot}\UsersData\UserSettings.xml
        public static string FileName
        {
            get
            {
                // Recomputed on each access from ApplicationInfo.UsersDataPath, so the next Load
                // or Save picks up any change to that path.
                return Path.Combine(ApplicationInfo.UsersDataPath, @"UserSettings.xml");
            }
        }

        /// <summary>
        /// Reads only the Evaluation section; any exception during reading returns a new object
        /// with the constructor defaults instead.
        /// </summary>
        public static EvaluationSettings LoadEvaluation()
        {
            try
            {
                // The cast expects the serializer to return an EvaluationSettings for this type
                // argument; an InvalidCastException would also land in the catch and yield
                // defaults.
                return (EvaluationSettings)NestingXmlSerializer.DeserializeContent(FileName, EvaluationSettings.Path, typeof(EvaluationSettings));
            }
            catch (Exception)
            {
                return new EvaluationSettings();
            }
        }

        /// <summary>
        /// Writes obj under EvaluationSettings.Path in the shared file; the other Save methods use
        /// the same file name with their own section paths.
        /// </summary>
        public static void SaveEvaluation(EvaluationSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, EvaluationSettings.Path, obj);
            }
            catch (Exception e)
            {
                // The error is shown with the localized Resources.Error caption and then
                // swallowed, so the method returns normally either way.
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static ChartReportSettings LoadChartReport()
        {
            try
            {
                // Same pattern as LoadEvaluation: any exception gives chart and legend printing
                // on, statistics and table off.
                return (ChartReportSettings)NestingXmlSerializer.DeserializeContent(FileName, ChartReportSettings.Path, typeof(ChartReportSettings));
            }
            catch (Exception)
            {
                return new ChartReportSettings();
            }
        }

        public static void SaveChartReport(ChartReportSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, ChartReportSettings.Path, obj);
            }
            catch (Exception e)
            {
                // Same reporting as SaveEvaluation: a failed write only shows a message box.
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static ChartVOFReportSettings LoadVOFChartReport()
        {
            try
            {
                return (ChartVOFReportSettings)NestingXmlSerializer.DeserializeContent(FileName, ChartVOFReportSettings.Path, typeof(ChartVOFReportSettings));
            }
            catch (Exception)
            {
                // ChartVOFReportSettings declares no constructor, so the fallback has both print
                // flags false.
                return new ChartVOFReportSettings();
            }
        }

        public static void SaveVOFChartReport(ChartVOFReportSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, ChartVOFReportSettings.Path, obj);
            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static QuickEvaluationSettings LoadQuickEvaluation()
        {
            try
            {
                return (QuickEvaluationSettings)NestingXmlSerializer.DeserializeContent(FileName, QuickEvaluationSettings.Path, typeof(QuickEvaluationSettings));
            }
            catch (Exception)
            {
                // The fallback is an empty channel list, not null.
                return new QuickEvaluationSettings();
            }
        }

        public static void SaveQuickEvaluation(QuickEvaluationSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, QuickEvaluationSettings.Path, obj);
            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static MainFormSettings LoadMainForm()
        {
            try
            {
                return (MainFormSettings)NestingXmlSerializer.DeserializeContent(FileName, MainFormSettings.Path, typeof(MainFormSettings));
            }
            catch (Exception)
            {
                // The fallback uses the MainFormSettings constructor, including the culture
                // current at that moment as the language.
                return new MainFormSettings();
            }
        }

        public static void SaveMainForm(MainFormSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, MainFormSettings.Path, obj);
            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static DialogConnectSettings LoadDialogConnect()
        {
            try
            {
                return (DialogConnectSettings)NestingXmlSerializer.DeserializeContent(FileName, DialogConnectSettings.Path, typeof(DialogConnectSettings));
            }
            catch (Exception)
            {
                // The fallback has all three last-used connection strings null, because
                // DialogConnectSettings sets no field values.
                return new DialogConnectSettings();
            }
        }

        public static void SaveDialogConnect(DialogConnectSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, DialogConnectSettings.Path, obj);
            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static FormLoggerSettings LoadFormLogger()
        {
            try
            {
                return (FormLoggerSettings)NestingXmlSerializer.DeserializeContent(FileName, FormLoggerSettings.Path, typeof(FormLoggerSettings));
            }
            catch (Exception)
            {
                // The fallback popup width is 0, the int default, because FormLoggerSettings
                // declares no constructor.
                return new FormLoggerSettings();
            }
        }

        public static void SaveFormLogger(FormLoggerSettings obj)
        {
            try
            {
                NestingXmlSerializer.SerializeContent(FileName, FormLoggerSettings.Path, obj);
            }
            catch (Exception e)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(e.Message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

    }



    /// <summary>
    /// Settings for the evaluation view, stored under its own section of the shared file.
    /// </summary>
    public class EvaluationSettings
    {
        public const string Path = "UserSettings/Evaluation";

        /// <summary>
        /// Holds the raw stored folder; only the LastSaveDir getter checks it.
        /// </summary>
        private string _LastSaveDir;
        private List<string> _RecentFiles;
        private int _RecentCheckedCount;

        private bool _EditLabelsBeforeSave;

        /// <summary>
        /// Defaults: DefaultDataPath as the save folder, an empty recent list, a checked count of
        /// zero, and no label editing before save.
        /// </summary>
        public EvaluationSettings()
        {
            _LastSaveDir = ApplicationDefs.DefaultDataPath;
            _RecentFiles = new List<string>();
            _RecentCheckedCount = 0;

            _EditLabelsBeforeSave = false;
        }

        public string LastSaveDir
        {
            get
            {
                // Falls back whenever the stored folder is null, empty or no longer exists. For
                // example, a saved folder on a removed drive returns DefaultDataPath, while
                // _LastSaveDir keeps the old value, so that folder is used again once it exists.
                if ((_LastSaveDir == null) || (_LastSaveDir == "") || !Directory.Exists(_LastSaveDir))
                    return ApplicationDefs.DefaultDataPath;
                else
                    return _LastSaveDir;
            }

            set
            {
                // Stores the value unchecked, including null; only the getter applies the
                // fallback.
                _LastSaveDir = value;
            }
        }

        public List<string> RecentFiles
        {
            get
            {
                return _RecentFiles;
            }

            set
            {
                // Replaces the list reference; null is accepted here and the getter would then
                // return null.
                _RecentFiles = value;
            }
        }

        public int RecentCheckedCount
        {
            get
            {
                return _RecentCheckedCount;
            }

            set
            {
                _RecentCheckedCount = value;
            }
        }

        public bool EditLabelsBeforeSave
        {
            get
            {
                return _EditLabelsBeforeSave;
            }

            set
            {
                _EditLabelsBeforeSave = value;
            }
        }
    }

    /// <summary>
    /// Print options for chart reports; the constructor turns chart and legend on and statistics
    /// and table off.
    /// </summary>
    public class ChartReportSettings
    {
        public const string Path = "UserSettings/ChartReport";

        private bool _PrintChart;
        private bool _PrintLegend;
        /// <summary>
        /// This field backs the PrintStatistics property, although its name is spelled differently
        /// from the property.
        /// </summary>
        private bool _PrintStatisticks;
        private bool _PrintTable;

        public ChartReportSettings()
        {
            _PrintChart = true;
            _PrintLegend = true;
            _PrintStatisticks = false;
            _PrintTable = false;
        }

        public bool PrintChart
        {
            get
            {
                return _PrintChart;
            }

            set
            {
                _PrintChart = value;
            }
        }

        public bool PrintLegend
        {
            get
            {
                return _PrintLegend;
            }

            set
            {
                _PrintLegend = value;
            }
        }

        public bool PrintStatistics
        {
            get
            {
                return _PrintStatisticks;
            }

            set
            {
                _PrintStatisticks = value;
            }
        }

        public bool PrintTable
        {
            get
            {
                return _PrintTable;
            }

            set
            {
                _PrintTable = value;
            }
        }        
    }

    /// <summary>
    /// Declares no constructor, so both flags start false, unlike ChartReportSettings, where
    /// PrintChart starts true.
    /// </summary>
    public class ChartVOFReportSettings
    {
        public const string Path = "UserSettings/ChartVOFReport";


        private bool _PrintChart;

        private bool _PrintTable;

        public bool PrintChart
        {
            get { return _PrintChart; }
            set { _PrintChart = value; }
        }

        public bool PrintTable
        {
            get { return _PrintTable; }
            set { _PrintTable = value; }
        }        
    }

    public class QuickEvaluationSettings
    {
        public const string Path = "UserSettings/QuickEvaluation";

        /// <summary>
        /// Starts as an empty list rather than null, both from the constructor and from the load
        /// fallback.
        /// </summary>
        private List<FrameChannelList.RowChannel> _SelectedChannels;

        public QuickEvaluationSettings()
        {
            _SelectedChannels = new List<FrameChannelList.RowChannel>();
        }

        

        public List<FrameChannelList.RowChannel> SelectedChannels
        {
            get
            {
                return _SelectedChannels;
            }

            set
            {
                _SelectedChannels = value;
            }
        }
    }

    public class MainFormSettings
    {
        public const string Path = "UserSettings/MainForm";

        private string _SkinName;
        private bool _FoldersVisible;
        private bool _LogVisible;
        private bool _StatusbarVisible;
        private Int32 _Language;


        /// <summary>
        /// These defaults are also what LoadMainForm returns when reading fails.
        /// </summary>
        public MainFormSettings()
        {
            _SkinName = "Office 2007 Green";
            _FoldersVisible = true;
            _LogVisible = false;
            _StatusbarVisible = true;
            // The language is kept as an LCID integer. It defaults to the culture current when the
            // object is constructed, which also happens on every load fallback.
            _Language = CultureInfo.CurrentCulture.LCID;            
        }
        
        public string SkinName
        {
            get
            {
                return _SkinName;
            }

            set
            {
                _SkinName = value;
            }
        }

        public bool FoldersVisible
        {
            get
            {
                return _FoldersVisible;
            }

            set
            {
                _FoldersVisible = value;
            }
        }

        public bool LogVisible
        {
            get
            {
                return _LogVisible;
            }

            set
            {
                _LogVisible = value;
            }
        }

        public bool StatusbarVisible
        {
            get
            {
                return _StatusbarVisible;
            }

            set
            {
                _StatusbarVisible = value;
            }
        }

        public int Language
        {
            get
            {
                return _Language;
            }

            set
            {
                _Language = value;
            }
        }
    }

    /// <summary>
    /// No constructor, so the last-used COM, IP address and dial values all start null.
    /// </summary>
    public class DialogConnectSettings
    {
        public const string Path = "UserSettings/DialogConnect";

        private string _LastCOM;
        private string _LastIPAddress;
        private string _LastDial;

        public string LastCOM
        {
            get
            {
                return _LastCOM;
            }

            set
            {
                _LastCOM = value;
            }
        }

        public string LastIPAddress
        {
            get
            {
                return _LastIPAddress;
            }

            set
            {
                _LastIPAddress = value;
            }
        }

        public string LastDial
        {
            get
            {
                return _LastDial;
            }

            set
            {
                _LastDial = value;
            }
        }                
    }

    public class FormLoggerSettings
    {
        public const string Path = "UserSettings/FormLogger";

        /// <summary>
        /// Stays 0 until it is set or loaded.
        /// </summary>
        private Int32 _LoggerStatusPopupWidth;

        public Int32 LoggerStatusPopupWidth
        {
            get
            {
                return _LoggerStatusPopupWidth;
            }

            set
            {
                _LoggerStatusPopupWidth = value;
            }
        }
    }
}
