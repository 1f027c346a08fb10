// Stand-in for the missing BriteNo.ApplicationOptions: written from this program's calls; kept in Options.xml through SelmeVia.ConfigurationXml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using BriteNo.EvaluationNew;
using SelmeVia;

namespace BriteNo
{
    // Each scalar is read from and written to the XML document of ConfigurationXml, which writes the
    // file at once unless a BeginUpdate is open. The lists are kept in memory and written by EndUpdate;
    // every caller changes them between BeginUpdate and EndUpdate.
    public static class ApplicationOptions
    {
        /// <summary>
        /// No state of its own: every get reads the XML document and every set writes it.
        /// </summary>
        public class QuickEvaluationOptions
        {
            // Index into EvaluationContainer.BasicEvaluationTypes, as shown by the radio group of DialogConfiguration.
            public int TypeIndex
            {
                get
                {
                    int index = Config.GetIntValue("QuickEvaluation/TypeIndex", 0);
                    // A stored index outside the array gives 0, so BasicType never indexes past
                    // BasicEvaluationTypes; with three types a stored 5 or -1 reads as 0.
                    return (index >= 0 && index < EvaluationContainer.BasicEvaluationTypes.Length) ? index : 0;
                }
                set { Config.SetValue("QuickEvaluation/TypeIndex", value); }
            }

            public Type BasicType
            {
                get { return EvaluationContainer.BasicEvaluationTypes[TypeIndex]; }
            }
        }

        public class AdditionalOptions
        {
            /// <summary>
            /// Filled by Load and written only by EndUpdate; changes made without a later EndUpdate
            /// are lost on the next Load.
            /// </summary>
            private List<string> _FindItems = new List<string>();

            public bool ShowMax1024Lines
            {
                get { return Config.GetBoolValue("Additional/ShowMax1024Lines", true); }
                set { Config.SetValue("Additional/ShowMax1024Lines", value); }
            }

            // Search terms of the find dialog in FormFileData.
            public List<string> FindItems
            {
                get { return _FindItems; }
            }
        }

        // Defaults of CDLProtocol's own fields _PauseWakeUp and _PauseBaudRate (ms).
        private const int coPauseWakeUp = 200;
        private const int coPauseBaudRate = 1100;

        private static ConfigurationXml _Config;
        /// <summary>
        /// Static, so every caller shares and changes the same lists.
        /// </summary>
        private static List<string> _RecentDataPaths = new List<string>();
        private static List<ListEntry> _ExportChartSetting = new List<ListEntry>();
        private static QuickEvaluationOptions _QuickEvaluation = new QuickEvaluationOptions();
        private static AdditionalOptions _Additional = new AdditionalOptions();

        private static ConfigurationXml Config
        {
            get
            {
                // The first option read loads the file, so no caller has to call Load first; later
                // reads reuse the document.
                if (_Config == null)
                {
                    Load();
                }
                return _Config;
            }
        }

        // Reads Options.xml. A missing file, or a missing entry, gives the default value.
        public static void Load()
        {
            // Replaces the document and then clears the lists, so list changes not yet written by
            // EndUpdate are lost here.
            _Config = new ConfigurationXml(ApplicationDefs.ApplicationOptionsFileName);
            _RecentDataPaths.Clear();
            _Additional.FindItems.Clear();
            _ExportChartSetting.Clear();
            // GetItems reads _Config directly, so the document must be assigned before these
            // loops.
            foreach (XmlElement item in GetItems("RecentDataPaths"))
            {
                _RecentDataPaths.Add(item.InnerText);
            }
            foreach (XmlElement item in GetItems("Additional/FindItems"))
            {
                _Additional.FindItems.Add(item.InnerText);
            }
            // Values come back as strings; their reader converts them (Convert.ToInt32, ToBoolean).
            foreach (XmlElement item in GetItems("ExportChartSetting"))
            {
                // Text goes to the Name attribute on write and comes back from it here, so entry
                // names survive a round trip.
                _ExportChartSetting.Add(new ListEntry(item.GetAttribute("Name"), item.InnerText));
            }
        }

        public static void BeginUpdate()
        {
            Config.BeginUpdate();
        }

        // Writes the lists into the document and saves the file.
        public static void EndUpdate()
        {
            // The lists go into the document before Config.EndUpdate, so that save includes them.
            SetItems("RecentDataPaths", _RecentDataPaths, null);
            SetItems("Additional/FindItems", _Additional.FindItems, null);
            List<string> names = new List<string>();
            List<string> values = new List<string>();
            foreach (ListEntry entry in _ExportChartSetting)
            {
                names.Add(entry.Text);
                // Invariant culture keeps the stored text independent of the UI culture: 1.5 is
                // stored as "1.5", never "1,5".
                values.Add(Convert.ToString(entry.Value, CultureInfo.InvariantCulture));
            }
            SetItems("ExportChartSetting", values, names);
            Config.EndUpdate();
        }

        private static List<XmlElement> GetItems(string aPath)
        {
            List<XmlElement> result = new List<XmlElement>();
            // Reads _Config and not Config, so it must not run before Load has set the document;
            // create is false, so a missing list yields an empty result.
            XmlElement list = _Config.GetElement(aPath, false);
            if (list != null)
            {
                foreach (XmlNode node in list.ChildNodes)
                {
                    if (node is XmlElement)
                    {
                        result.Add((XmlElement)node);
                    }
                }
            }
            return result;
        }

        private static void SetItems(string aPath, List<string> aValues, List<string> aNames)
        {
            XmlElement list = Config.GetElement(aPath, true);
            // Old items are removed first, so writing twice never duplicates entries; RemoveAll
            // also removes attributes of the list element.
            list.RemoveAll();
            for (int i = 0; i < aValues.Count; i++)
            {
                // Load takes every child element whatever its name; "Item" is only the name
                // written.
                XmlElement item = list.OwnerDocument.CreateElement("Item");
                if (aNames != null)
                {
                    // When names are given they must be at least as many as the values, or
                    // aNames[i] throws.
                    item.SetAttribute("Name", aNames[i]);
                }
                // A null entry is written as an empty element and comes back as "", not null.
                item.InnerText = aValues[i] ?? "";
                list.AppendChild(item);
            }
        }

        private static string GetString(string aPath, string aDefault)
        {
            return Config.GetValue(aPath, aDefault);
        }

        // ConfigurationXml.SetValue cannot take null.
        private static void SetString(string aPath, string aValue)
        {
            Config.SetValue(aPath, aValue ?? "");
        }

        #region Folders

        public static string DataPath
        {
            get
            {
                string path = GetString("DataPath", "");
                // A missing entry and an empty one both mean the default data path, so setting
                // null or "" restores the default.
                return (path == "") ? ApplicationDefs.DefaultDataPath : path;
            }
            set { SetString("DataPath", value); }
        }

        // Newest first; DialogConfiguration keeps at most 30.
        public static List<string> RecentDataPaths
        {
            get { return _RecentDataPaths; }
        }

        public static string SaveDataToPath
        {
            get { return GetString("SaveDataToPath", ""); }
            set { SetString("SaveDataToPath", value); }
        }

        public static string CopyDataFromPath
        {
            get { return GetString("CopyDataFromPath", ""); }
            set { SetString("CopyDataFromPath", value); }
        }

        #endregion

        #region Starting folder

        // A StartingFolderType; LastVisited uses the four values below.
        public static int StartingFolderType
        {
            // Without an entry the starting folder is the last visited one.
            get { return Config.GetIntValue("StartingFolderType", (int)BriteNo.StartingFolderType.LastVisited); }
            set { Config.SetValue("StartingFolderType", value); }
        }

        // A FrameType.
        public static int StartingFolder
        {
            get { return Config.GetIntValue("StartingFolder", (int)FrameType.Home); }
            set { Config.SetValue("StartingFolder", value); }
        }

        public static string StartingArea
        {
            get { return GetString("StartingArea", ""); }
            set { SetString("StartingArea", value); }
        }

        public static string StartingSite
        {
            get { return GetString("StartingSite", ""); }
            set { SetString("StartingSite", value); }
        }

        public static string StartingLogger
        {
            get { return GetString("StartingLogger", ""); }
            set { SetString("StartingLogger", value); }
        }

        #endregion

        #region Evaluation and export

        // An EvaluationContainerOffline.TimeSelectionType.
        public static int LastUsedTimeSelection
        {
            get { return Config.GetIntValue("LastUsedTimeSelection", (int)EvaluationContainerOffline.TimeSelectionType.All); }
            set { Config.SetValue("LastUsedTimeSelection", value); }
        }

        public static QuickEvaluationOptions QuickEvaluation
        {
            get { return _QuickEvaluation; }
        }

        public static AdditionalOptions Additional
        {
            get { return _Additional; }
        }

        // Settings of the chart export dialog, one entry per property name.
        public static List<ListEntry> ExportChartSetting
        {
            get { return _ExportChartSetting; }
        }

        public static bool OpenFileAfterExport
        {
            get { return Config.GetBoolValue("OpenFileAfterExport", false); }
            set { Config.SetValue("OpenFileAfterExport", value); }
        }

        #endregion

        #region Warnings

        public static bool ShowProgrammingWarning
        {
            get { return Config.GetBoolValue("ShowProgrammingWarning", true); }
            set { Config.SetValue("ShowProgrammingWarning", value); }
        }

        public static bool ShowApplyChangesWarning
        {
            get { return Config.GetBoolValue("ShowApplyChangesWarning", true); }
            set { Config.SetValue("ShowApplyChangesWarning", value); }
        }

        #endregion

        #region Communication

        public static bool AutoDownloadActive
        {
            get { return Config.GetBoolValue("AutoDownloadActive", false); }
            set { Config.SetValue("AutoDownloadActive", value); }
        }

        public static bool LogCommunication
        {
            get { return Config.GetBoolValue("LogCommunication", false); }
            set { Config.SetValue("LogCommunication", value); }
        }

        public static bool LogCommunicationAutoDwnld
        {
            get { return Config.GetBoolValue("LogCommunicationAutoDwnld", false); }
            set { Config.SetValue("LogCommunicationAutoDwnld", value); }
        }

        // Minutes (steps of 0.5); 0 keeps the modem connection active.
        public static decimal ModemConnectionTimeout
        {
            get
            {
                decimal value;
                // A missing or unreadable value gives 0, which keeps the connection; parsing is
                // invariant, so "2.5" is 2.5 minutes under any culture.
                return decimal.TryParse(GetString("ModemConnectionTimeout", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
            }
            // Written in invariant culture, matching the parse above.
            set { SetString("ModemConnectionTimeout", value.ToString(CultureInfo.InvariantCulture)); }
        }

        /// <summary>
        /// The pauses have no setter here; only an edited file changes them. Each of COM, TCP and
        /// modem defaults to 200 ms wake-up and 1100 ms baud rate.
        /// </summary>
        public static int PauseWakeUpCOM
        {
            get { return Config.GetIntValue("PauseWakeUpCOM", coPauseWakeUp); }
        }

        public static int PauseBaudRateCOM
        {
            get { return Config.GetIntValue("PauseBaudRateCOM", coPauseBaudRate); }
        }

        public static int PauseWakeUpTCP
        {
            get { return Config.GetIntValue("PauseWakeUpTCP", coPauseWakeUp); }
        }

        public static int PauseBaudRateTCP
        {
            get { return Config.GetIntValue("PauseBaudRateTCP", coPauseBaudRate); }
        }

        public static int PauseWakeUpModem
        {
            get { return Config.GetIntValue("PauseWakeUpModem", coPauseWakeUp); }
        }

        public static int PauseBaudRateModem
        {
            get { return Config.GetIntValue("PauseBaudRateModem", coPauseBaudRate); }
        }

        #endregion
    }
}
