/*
 * Imports logger data and unit definitions into the application's own data store. FromDirectory
 * finds the data root above the chosen folder and copies the matching subtree of measurement
 * files, three directory levels deep, into ApplicationOptions.DataPath. Units reads the Units
 * table of the original database through an ODBC data source, which GetDBConnection finds or
 * registers, and merges each row into UnitCollection before saving it. The public entry points
 * catch every exception, show it in a message box and write it to the browse log, so callers never
 * see a failure.
 */
using System;
using System.Text;
using System.IO;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using SelmeVia;
using SelmeVia.Odbc;

using BriteNo.EvaluationNew;

namespace BriteNo
{
    public class DataImport
    {
        /// <summary>
        /// Base name for an ODBC data source registered here when none already points at the
        /// original database; a numeric suffix is added if the name is taken.
        /// </summary>
        const string coDLWINDataSource = "DLWIN";

        /// <summary>
        /// Column ordinals of the Units table as read by fillUnitsRow; the query selects all
        /// columns, so these rely on the table's column order.
        /// </summary>
        const int coUnit_ChannelType = 0;
        const int coUnit_MeasurementUnit = 1;
        const int coUnit_CounterUnit = 2;
        const int coUnit_CounterQuotient = 3;
        const int coUnit_ConsumptionUnit = 4;
        const int coUnit_ConsumptionQuotient = 5;
        const char coM3_WE = 'ł';
        const char coM3_UNICODE = (char)0x00B3;

        /// <summary>
        /// Entry point for a directory import; any failure from locating the root or copying is
        /// shown to the user and logged rather than thrown, and the blank log line after the catch
        /// is written in both outcomes.
        /// </summary>
        public static void FromDirectory(string aSourceDirectory, bool aOverwrite)
        {
            try
            {
                string rootPath = GetRootPath(aSourceDirectory);
                ProcessData(rootPath, aSourceDirectory, aOverwrite);
            }
            catch (Exception e)
            {
                FormProgressDoubleBarLog.LogWrite(e.Message, Color.Red);
                FormProgressDoubleBarLog.Label = "";

                XtraMessageBox.Show(e.Message,
                                             Properties.Resources.Error,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);

                FormBrowse.LogWrite("Import", Color.Red, e.Message);
            }

            FormBrowse.LogWrite("Import", "");
        }

        /// <summary>
        /// Returns root path of given data path. Searches for informations file in chain of directores until a 
        /// directory with informations file is found. Returns this directory.
        /// </summary>
        /// <param name="dataPath"></param>
        /// <returns></returns>
        public static string GetRootPath(string dataPath)
        {
            // Tries the given directory and then at most three of its ancestors. For C:\d\r\x\y it
            // checks y, x, r and d in turn and returns null after that; it also returns null as
            // soon as the next parent would be a drive root, so a drive root itself is never
            // tested.
            string prefix = dataPath;

            for (int i = 0; i < 4; i++)
            {
                if (LoggerDataStore.CheckDataDirectory(prefix))
                    return prefix;

                DirectoryInfo parent = Directory.GetParent(prefix);

                if (parent.Parent == null)
                    return null;

                prefix = parent.FullName;
            }

            return null;
        }

        /// <summary>
        /// Runs the unit import and turns any exception, such as a missing original database, into
        /// a message box and a red log entry.
        /// </summary>
        public static void Units(bool aOverwrite)
        {
            try
            {
                processUnits(aOverwrite);
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message,
                                             Properties.Resources.Error,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);

                FormBrowse.LogWrite("LoadingData", Color.Red, e.Message);
            }

            FormBrowse.LogWrite("LoadingData", "");
        }

        public static void Modems(bool aOverwrite)
        {
            try
            {
                throw new Exception("Under construction");
            }
            catch (Exception e)
            {
                XtraMessageBox.Show(e.Message,
                                             Properties.Resources.Error,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Error);

                FormBrowse.LogWrite("Import", Color.Red, e.Message);
            }

            FormBrowse.LogWrite("Import", "");
        }

        /// <summary>
        /// Validates the paths, then copies only the branch named by the selected folder. For root
        /// C:\L and data folder C:\L\A\B, the relative part "A\B" becomes the filter ["A", "B"], so
        /// level 0 follows only A, level 1 only B and level 2 all subdirectories.
        /// </summary>
        private static void ProcessData(string aRootPath, string aDataPath, bool aOverwrite)
        {
            if (aRootPath == null)
                throw new Exception(Properties.Resources.InvalidDataDirectory);

            // Both paths are normalized without a trailing separator so the comparisons and the
            // prefix removal below match.
            aDataPath = Path.GetFullPath(aDataPath).TrimEnd(Path.DirectorySeparatorChar);
            aRootPath = Path.GetFullPath(aRootPath).TrimEnd(Path.DirectorySeparatorChar);
            string m_DataStore = Path.GetFullPath(ApplicationOptions.DataPath).TrimEnd(Path.DirectorySeparatorChar);

            // Importing from the application's own store would copy files onto themselves, so a
            // root that equals the data store is refused. The comparison ignores case.
            if (string.Compare(aRootPath, m_DataStore, true) == 0)
                throw new Exception(Properties.Resources.CannotImportFromApplData);

            if (!LoggerDataStore.CheckDataDirectory(aRootPath))
                throw new Exception(Properties.Resources.InvalidDataDirectory);

            FormBrowse.LogWrite("Import", "");
            FormBrowse.LogWrite("Import", Properties.Resources.ImportingFromDirectory + ": " + aDataPath);
            FormProgressDoubleBarLog.LogWrite(Properties.Resources.ImportingFromDirectory + ": " + aDataPath);

            if (string.Compare(aDataPath, aRootPath, true) != 0)
            {
                FormBrowse.LogWrite("Import", Properties.Resources.RootPath + ": " + aRootPath);
                FormProgressDoubleBarLog.LogWrite(Properties.Resources.RootPath + ": " + aRootPath);
            }

            string path = aDataPath.Replace(aRootPath, "").TrimStart(Path.DirectorySeparatorChar);
            string[] filter = path.Split(new char[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);

            // The tree has three directory levels above the files, so a selected folder deeper
            // than that cannot be mapped onto it.
            if (filter.Length > 3)
                throw new Exception(Properties.Resources.InvalidDataDirectory);

            // The recursion starts at level 0 with the target at the data store root, so the
            // copied files keep the same relative layout there as under the source root.
            bool result = ProcessData(aRootPath, ApplicationOptions.DataPath, 0, aOverwrite, filter);

            FormBrowse.LogWrite("Import", result ? Properties.Resources.DataImportSuccessful : Properties.Resources.DataImportDone);
            FormProgressDoubleBarLog.LogWrite(result ? Properties.Resources.DataImportSuccessful : Properties.Resources.DataImportDone);
            FormProgressDoubleBarLog.Label = result ? Properties.Resources.DataImportSuccessful : Properties.Resources.DataImportDone;
            // Resets the browse progress bar after the copy has moved it to full.
            FormBrowse.ProgressChanged(0, 100);

            FormBrowse.ReloadTree();
            FormBrowse.ReloadGrid();
        }

        /// <summary>
        /// Recursive copy. Levels 0 to 2 descend into subdirectories and mirror each name under the
        /// target; level 3 copies files. The return value is false when any file in the subtree
        /// failed, while empty directories are only logged and do not change it.
        /// </summary>
        private static bool ProcessData(string aSourceDirectory, string aTargerDirectory, int aLevel, bool aOverwrite, string[] filter)
        {
            bool result = true;

            DirectoryInfo diSource = new DirectoryInfo(aSourceDirectory);

            if (aLevel < 3)
            {
                DirectoryInfo[] lDirs = diSource.GetDirectories();
                if (lDirs.Length == 0)
                {
                    FormBrowse.LogWrite("Import", Properties.Resources.ErrorDirectoryIsEmpty + ": " + aSourceDirectory);
                    FormProgressDoubleBarLog.LogWrite(Properties.Resources.ErrorDirectoryIsEmpty + ": " + aSourceDirectory, Color.Red);
                }

                for (int i = 0; i < lDirs.Length; i++)
                {
                    // The filter only applies at levels it names, so every subdirectory is taken
                    // below the depth of the selected folder.
                    if (filter.Length > aLevel)
                        if (lDirs[i].Name != filter[aLevel])
                            continue;

                    FormBrowse.LogWrite("Import", Properties.Resources.ProcessingDirectory + ": " + lDirs[i].FullName);
                    FormProgressDoubleBarLog.LogWrite(Properties.Resources.ProcessingDirectory + ": " + lDirs[i].FullName);

                    if (!ProcessData(lDirs[i].FullName, Path.Combine(aTargerDirectory, lDirs[i].Name), aLevel + 1, aOverwrite, filter))
                        result = false;

                    // Progress is reported only per top-level directory; for 4 top-level
                    // directories the bar moves 0/4, 1/4, 2/4, 3/4 and then 4/4 after the loop.
                    if (aLevel == 0)
                    {
                        FormBrowse.ProgressChanged(i, lDirs.Length);
                        FormProgressDoubleBarLog.Progress1(i, lDirs.Length);
                    }
                }

                if (aLevel == 0)
                {
                    FormBrowse.ProgressChanged(lDirs.Length, lDirs.Length);
                    FormProgressDoubleBarLog.Progress1(lDirs.Length, lDirs.Length);
                }
            }
            else
            {
                FileInfo[] lFiles = diSource.GetFiles();
                if (lFiles.Length == 0)
                {
                    FormBrowse.LogWrite("Import", Properties.Resources.ErrorDirectoryIsEmpty + ": " + aSourceDirectory);
                    FormProgressDoubleBarLog.LogWrite(Properties.Resources.ErrorDirectoryIsEmpty + ": " + aSourceDirectory, Color.Red);
                }

                for (int i = 0; i < lFiles.Length; i++)
                {
                    try
                    {
                        int number;
                        FileInfo fileInfo = lFiles[i];
                        string extension = fileInfo.Extension;

                        // Accepts only extensions of a dot plus three characters: either a suffix
                        // that parses as an integer, such as ".012", or exactly ".DYS" or ".HRS".
                        // The comparison is case-sensitive, so ".dys" is skipped, and so is any
                        // extension of another length.
                        if (extension.Length != 4)
                            continue;

                        if (!int.TryParse(extension.Substring(1), out number))
                            if (extension != ".DYS")
                                if (extension != ".HRS")
                                    continue;

                        string fullName = Path.Combine(aTargerDirectory, fileInfo.Name);

                        // A new file creates the target directory on demand. An existing file is
                        // replaced only when aOverwrite is set and is otherwise logged as skipped.
                        if (!File.Exists(fullName))
                        {
                            FormBrowse.LogWrite("Import", Properties.Resources.ImportingFile + ": " + fileInfo.FullName);
                            Directory.CreateDirectory(aTargerDirectory);
                            File.Copy(fileInfo.FullName, fullName);
                        }
                        else if (aOverwrite)
                        {
                            FormBrowse.LogWrite("Import", Properties.Resources.OverwritingFile + ": " + fileInfo.FullName);
                            File.Copy(fileInfo.FullName, fullName, true);
                        }
                        else
                            FormBrowse.LogWrite("Import", Properties.Resources.FileSkipped + ": " + fileInfo.FullName);
                    }
                    catch (Exception ex)
                    {
                        FormBrowse.LogWrite("Import", Color.Red, ex.Message);
                        FormProgressDoubleBarLog.LogWrite(ex.Message, Color.Red);
                        result = false;
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Streams the Units table row by row. Each row always yields a counter unit, keyed by
        /// pulse flag, measuring unit, a false consumption flag and the counter unit. When both
        /// consumption columns hold values it also yields a consumption unit keyed with true and
        /// the consumption unit. A missing unit is added; an existing one is refilled only when
        /// overwriteExisting is set.
        /// </summary>
        private static void processUnits(bool overwriteExisting)
        {
            FormBrowse.LogWrite("Import", "");
            FormBrowse.LogWrite("Import", Properties.Resources.ImportingUnits);

            bool weErrorOccured = false;

            using (DbConnection connection = GetDBConnection())
            {
                connection.Open();

                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT * FROM Units";

                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        // One-based row number, written in front of each error message so the
                        // failing row can be found in the table.
                        int rowCounter = 1;

                        while (reader.Read())
                        {
                            try
                            {
                                UnitsRow unitsRecord = fillUnitsRow(reader);

                                Unit unit = UnitCollection.GetUnitByKey(
                                    unitsRecord.IsPulse,
                                    unitsRecord.MeasuringUnit,
                                    false,
                                    unitsRecord.CounterUnit);

                                if (unit == null)
                                {
                                    unit = new Unit();
                                    fillUnit(unitsRecord, unit, false);
                                    UnitCollection.Add(unit);
                                }
                                else if (overwriteExisting)
                                    fillUnit(unitsRecord, unit, false);

                                if (unitsRecord.ConsumptionUnit != null && unitsRecord.ConsumptionQuotient != null)
                                {
                                    unit = UnitCollection.GetUnitByKey(
                                        unitsRecord.IsPulse,
                                        unitsRecord.MeasuringUnit,
                                        true,
                                        unitsRecord.ConsumptionUnit);

                                    if (unit == null)
                                    {
                                        unit = new Unit();
                                        fillUnit(unitsRecord, unit, true);
                                        UnitCollection.Add(unit);
                                    }
                                    else if (overwriteExisting)
                                        fillUnit(unitsRecord, unit, true);
                                }
                            }
                            catch (Exception e)
                            {
                                FormBrowse.LogWrite("Import", Color.Red, rowCounter + " " + e.Message);
                                weErrorOccured = true;
                            }

                            rowCounter++;
                        }
                    }
                }
            }

            // Saves the collection after the connection is closed, including the units from rows
            // that succeeded when other rows failed.
            UnitCollection.Save();

            FormBrowse.LogWrite("Import", weErrorOccured ? Properties.Resources.UnitsImportDone : Properties.Resources.UnitsImportSuccessful);
        }

        /// <summary>
        /// Typed copy of one Units row. ConsumptionUnit and ConsumptionQuotient are null when the
        /// database column is DBNull.
        /// </summary>
        internal struct UnitsRow
        {
            internal bool IsPulse;
            internal string MeasuringUnit;
            internal string CounterUnit;
            internal double CounterQuotient;
            internal string ConsumptionUnit;
            internal double? ConsumptionQuotient;
        }

        private static UnitsRow fillUnitsRow(DbDataReader reader)
        {
            UnitsRow unitsRecord;
            // Channel type "D" marks a pulse channel; any other value gives an analog unit.
            unitsRecord.IsPulse = (readANSI1252String(coUnit_ChannelType, reader) == "D");
            unitsRecord.MeasuringUnit = readANSI1252String(coUnit_MeasurementUnit, reader);
            unitsRecord.CounterUnit = readANSI1252String(coUnit_CounterUnit, reader);
            // The cast unboxes, so the column must arrive as a double; a column of any other type
            // throws InvalidCastException, and processUnits logs that row as failed.
            unitsRecord.CounterQuotient = (double)reader.GetValue(coUnit_CounterQuotient);

            unitsRecord.ConsumptionUnit = null;
            if (!reader.IsDBNull(coUnit_ConsumptionUnit))
                unitsRecord.ConsumptionUnit = readANSI1252String(coUnit_ConsumptionUnit, reader);

            unitsRecord.ConsumptionQuotient = null;
            if (!reader.IsDBNull(coUnit_ConsumptionQuotient))
                unitsRecord.ConsumptionQuotient = (double)reader.GetValue(coUnit_ConsumptionQuotient);
            return unitsRecord;
        }

        /// <summary>
        /// Reinterprets the driver's string as Windows-1252 bytes. The low 8 bits of each character
        /// become one byte, and that byte array is decoded with code page 1252. A character 0x80,
        /// for example, becomes the byte 0x80, which code page 1252 maps to the euro sign.
        /// </summary>
        private static string readANSI1252String(int columnIndex, DbDataReader reader)
        {
            string text = reader.GetString(columnIndex);
            byte[] ansi1252data = new byte[text.Length];
            for (int i = 0; i < text.Length; i++)
                ansi1252data[i] = (byte)text[i];

            byte[] unicodeData = Encoding.Convert(Encoding.GetEncoding(1252), Encoding.Unicode, ansi1252data);

            char[] unicodeChars = new char[Encoding.Unicode.GetCharCount(unicodeData, 0, unicodeData.Length)];
            Encoding.Unicode.GetChars(unicodeData, 0, unicodeData.Length, unicodeChars, 0);

            return new string(unicodeChars);
        }

        /// <summary>
        /// Copies one Units row into a Unit. The counter variant shows CounterUnit scaled by
        /// CounterQuotient, and the consumption variant shows ConsumptionUnit scaled by
        /// ConsumptionQuotient.
        /// </summary>
        private static void fillUnit(UnitsRow source, Unit destination, bool isConsumption)
        {
            destination.IsPulse = source.IsPulse;
            destination.MeasuringUnit = source.MeasuringUnit;
            destination.IsConsumption = isConsumption;

            if (!isConsumption)
            {
                destination.DisplayUnit = source.CounterUnit;
                destination.DisplayFactor = source.CounterQuotient;
            }
            else
            {
                destination.DisplayUnit = source.ConsumptionUnit;
                // Value is safe to read only because processUnits calls this with true just after
                // checking that ConsumptionQuotient is not null.
                destination.DisplayFactor = source.ConsumptionQuotient.Value;
            }
        }

        /// <summary>
        /// Returns an ODBC connection that is not yet opened; the caller opens and disposes it. The
        /// original database is looked for first in the data store and then in the original
        /// application directory, if that is a different directory.
        /// </summary>
        private static DbConnection GetDBConnection()
        {
            bool found = false;

            string dir = ApplicationOptions.DataPath;

            string file = Path.Combine(dir, ApplicationDefs.coOriginalDatabase);

            if (File.Exists(file))
                found = true;

            else
            {
                dir = ApplicationDefs.OriginalAppPath;

                // This comparison is case-sensitive, unlike the path checks in ProcessData, so the
                // same directory written in a different case is searched a second time.
                if (string.Compare(Path.GetFullPath(dir), Path.GetFullPath(ApplicationOptions.DataPath)) != 0)
                {
                    file = Path.Combine(dir, ApplicationDefs.coOriginalDatabase);

                    if (File.Exists(file))
                        found = true;
                }
            }

            if (!found)
                throw new Exception(Properties.Resources.ErrorCantImportUnits + ' ' + Properties.Resources.OriginalDatabaseNotFound);

            string dsn = null;

            // Reuses any existing data source whose DBQ path resolves to the same database file,
            // so repeated imports do not register a new data source each time.
            string[] dataSources = ODBCAdmin.GetDataSourceNames(true);
            foreach (string name in dataSources)
            {
                string dbqPath = ODBCAdmin.GetDataSourcePropertyValue(name, "DBQ", true);

                if (dbqPath != null && string.Compare(Path.GetFullPath(dbqPath), Path.GetFullPath(file)) == 0)
                {
                    dsn = name;
                    break;
                }
            }

            if (dsn == null)
            {
                dsn = coDLWINDataSource;

                // When "DLWIN" is taken, tries "DLWIN 0", "DLWIN 1" and so on, and uses the first
                // name not in the list.
                if (Array.IndexOf(dataSources, dsn) >= 0)
                    for (int i = 0; ; i++)
                    {
                        dsn = coDLWINDataSource + ' ' + i;
                        if (Array.IndexOf(dataSources, dsn) < 0)
                            break;
                    }

                ODBCAdmin.CreateDataSource("Microsoft Access Driver (*.mdb)", dsn, file, true);

            }

            // The connection comes from the ODBC provider factory and only names the data source,
            // so the driver and file are taken from the registered data source.
            DbProviderFactory providerFactory = DbProviderFactories.GetFactory("System.Data.Odbc");
            DbConnection connection = providerFactory.CreateConnection();
            connection.ConnectionString = "DSN=" + dsn;
            return connection;
        }

        /// <summary>
        /// Joins the parts with " - ". For example "D", "m", "km" and null give "D - m - km"; the
        /// consumption unit is appended only when it is not null.
        /// </summary>
        private static string GetUnitDescr(string aChannelType, string aMeasurementUnit, string aCounterUnit, string aConsumptionUnit)
        {
            string s = aChannelType + " - " + aMeasurementUnit + " - " + aCounterUnit;
            if (aConsumptionUnit != null)
                s += " - " + aConsumptionUnit;
            return s;
        }

        /// <summary>
        /// Loads the whole Units table into a DataTable and shows it read-only in a grid dialog.
        /// Errors appear in a message box owned by aOwner, and the connection is closed after
        /// either outcome.
        /// </summary>
        public static void PreviewUnits(Form aOwner)
        {
            DbConnection connection = null;
            try
            {
                connection = GetDBConnection();
                connection.Open();

                DbCommand command = connection.CreateCommand();
                command.CommandText = "SELECT * FROM Units";

                DbProviderFactory providerFactory = DbProviderFactories.GetFactory("System.Data.Odbc");
                DbDataAdapter adapter = providerFactory.CreateDataAdapter();
                adapter.SelectCommand = command;
                DataTable table = new DataTable();
                adapter.Fill(table);

                DialogGrid.Execute(aOwner, Properties.Resources.Units, table);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(aOwner, ex.Message, Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (connection != null)
                connection.Close();
        }

        /// <summary>
        /// Same as PreviewUnits but for the ModemParams table.
        /// </summary>
        public static void PreviewModems(Form aOwner)
        {
            DbConnection connection = null;
            try
            {
                connection = GetDBConnection();
                connection.Open();

                DbCommand command = connection.CreateCommand();
                command.CommandText = "SELECT * FROM ModemParams";

                DbProviderFactory providerFactory = DbProviderFactories.GetFactory("System.Data.Odbc");
                DbDataAdapter adapter = providerFactory.CreateDataAdapter();
                adapter.SelectCommand = command;
                DataTable table = new DataTable();
                adapter.Fill(table);

                DialogGrid.Execute(aOwner, Properties.Resources.Modems, table);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(aOwner, ex.Message, Properties.Resources.Error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (connection != null)
                connection.Close();
        }

    }
}
