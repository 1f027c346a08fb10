/*
 * Locates, exports, imports and deletes logger data kept under ApplicationOptions.DataPath as
 * area\site\logger directories. Level 0 is a data root and level 3 is a logger directory holding
 * files with a numeric three-character extension, .DYS or .HRS. The Check methods recognise such
 * trees by sampling a few directories and files. SaveTo copies a selected area, site or logger to
 * another data root and keeps the tree shape, while CopyFrom scans any tree and files each data
 * file under the area, site and logger named inside the file itself. Both copies share the static
 * _CopyMode and _CopyLevel, which each public entry resets, and they report through the progress
 * window and the application log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using SelmeVia;

namespace BriteNo
{
    public class LoggerDataStore
    {
        /// <summary>
        /// Overwrite choice carried from one file to the next during a copy. It is reset to Ask at
        /// each start, set to OverwriteAll or SkipAll to stop further conflict prompts, or set to
        /// Cancel when the user aborts.
        /// </summary>
        static CopyMode _CopyMode;
        /// <summary>
        /// Depth selected in the public SaveTo (0 root, 1 area, 2 site, 3 logger). The recursion
        /// moves the outer progress bar only at this depth.
        /// </summary>
        static int _CopyLevel;

        /// <summary>
        /// True when the path exists and at least one logger directory holding a data file is found
        /// three levels below it.
        /// </summary>
        public static bool CheckDataDirectory(string aDataPath)
        {
            if (!Directory.Exists(aDataPath))
                return false;

            return CheckDirectory(aDataPath, 0);
        }

        /// <summary>
        /// True when the path itself is a logger directory, that is, it directly contains a
        /// recognised data file.
        /// </summary>
        public static bool CheckLoggerDataDirectory(string aDataPath)
        {
            if (!Directory.Exists(aDataPath))
                return false;

            return CheckDirectory(aDataPath, 3);
        }

        /// <summary>
        /// Depth-first probe from aLevel down to level 3. It looks only at the first 10
        /// subdirectories per level and the first 100 files in each logger directory, so a large
        /// tree is judged by a sample. Any exception, such as access denied, counts as no match.
        /// </summary>
        private static bool CheckDirectory(string aDataPath, int aLevel)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(aDataPath);

                if (aLevel < 3)
                {
                    DirectoryInfo[] subDirs = dirInfo.GetDirectories();

                    for (int i = 0; i < subDirs.Length && i < 10; i++)
                    {
                        if (CheckDirectory(subDirs[i].FullName, aLevel + 1))
                            return true;
                    }
                }
                else
                {
                    FileInfo[] files = dirInfo.GetFiles();

                    for (int i = 0; i < files.Length && i < 100; i++)
                    {
                        string ex = files[i].Extension;
                        // The extension includes the dot: ".017" parses as a number and matches,
                        // ".DYS" and ".HRS" match only in that upper case, and ".txt" or ".1234"
                        // do not match.
                        if (ex.Length == 4)
                        {
                            int tmp;
                            if (int.TryParse(ex.Substring(1), out tmp))
                                return true;

                            if (ex == ".DYS")
                                return true;

                            if (ex == ".HRS")
                                return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Walks upward from aDataPath, testing the path itself and at most three ancestors, and
        /// returns the first that is a data root, otherwise null. For example, for D:\Data\A\S\L it
        /// tests L, then S, then A, then Data.
        /// </summary>
        public static string CheckDataDirectoryRoot(string aDataPath)
        {
            for (int i = 0; i < 4; i++)
            {
                if (CheckDataDirectory(aDataPath))
                    return aDataPath;

                DirectoryInfo dirInfo2 = Directory.GetParent(aDataPath);

                // Stops when the parent is a drive root (its Parent is null), so a drive root is
                // never taken as the data root.
                if (dirInfo2 == null || dirInfo2.Parent == null)
                    break;

                aDataPath = dirInfo2.FullName;
            }
            return null;
        }

        /// <summary>
        /// True when the directory does not exist, or when none of its own files is recognised as a
        /// detailed or statistical data file. Subdirectories are not searched.
        /// </summary>
        public static bool IsLoggerDirectoryFree(string aPath)
        {
            if (Directory.Exists(aPath))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(aPath);

                foreach (FileInfo file in dirInfo.GetFiles())
                {
                    if (DataFileDetailed.IsDataFileDetailed(file.FullName))
                        return false;
                    if (DataFileStatistical.IsDataFileStatistical(file.FullName))
                        return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Removes the logger directory with all its contents. It then removes the site directory
        /// if no subdirectories remain, and the area directory in the same way. The deletes are
        /// recursive, so any files left in those parents are deleted with them.
        /// </summary>
        public static void DeleteLoggerDirectory(string aPath)
        {
            Directory.Delete(aPath, true);
            DirectoryInfo dirInfo = new DirectoryInfo(Path.GetDirectoryName(aPath));
            if (dirInfo.GetDirectories().Length == 0)
            {
                Directory.Delete(dirInfo.FullName, true);
                DirectoryInfo dirInfo2 = dirInfo.Parent;
                if (dirInfo2.GetDirectories().Length == 0)
                    Directory.Delete(dirInfo2.FullName, true);
            }
        }

        public static string GetLastDetailedFileName(string aArea, string aSite, string aLogger)
        {
            // Joins the path as DataPath\area\site\logger; the overload below does the search.
            return GetLastDetailedFileName(Path.Combine(ApplicationOptions.DataPath, aArea + Path.DirectorySeparatorChar + aSite + Path.DirectorySeparatorChar + aLogger));
        }

        /// <summary>
        /// Returns the full name of the file whose extension is the largest number, or null when
        /// the directory is missing or holds no such file. For example, L.001, L.017 and L.DYS give
        /// L.017.
        /// </summary>
        public static string GetLastDetailedFileName(string aLoggerDir)
        {
            string dosName = null;
            if (Directory.Exists(aLoggerDir))
            {
                int num;
                int biggest = -1;
                DirectoryInfo dirInfo = new DirectoryInfo(aLoggerDir);
                foreach (FileInfo fileInfo in dirInfo.GetFiles())
                {
                    // The empty-extension check keeps Substring(1) from throwing on a file with no
                    // extension.
                    if (fileInfo.Extension != ""
                        && int.TryParse(fileInfo.Extension.Substring(1), out num) && num > biggest)
                    {
                        dosName = fileInfo.FullName;
                        biggest = num;
                    }
                }
            }
            return dosName;
        }

        /// <summary>
        /// Builds as deep a path as the given names allow. The logger is appended only when a site
        /// is present, so area "A", site "" and logger "L" give DataPath\A.
        /// </summary>
        public static string GetLoggerDirecrory(string aArea, string aSite, string aLogger)
        {
            string subDir = aArea;

            if (!string.IsNullOrEmpty(aSite))
            {
                subDir += Path.DirectorySeparatorChar + aSite;
                if (!string.IsNullOrEmpty(aLogger))
                    subDir += Path.DirectorySeparatorChar + aLogger;
            }

            return Path.Combine(ApplicationOptions.DataPath, subDir);
        }

        /// <summary>
        /// Compares the names stored in the file's header with the expected ones, ignoring case,
        /// and ORs one flag onto OK for each mismatch.
        /// </summary>
        public static LoggerDirectoryConcord CheckDirectoryCorrespondence(DataFileDetailed aDetailedFile, string aArea, string aSite, string aLogger)
        {
            LoggerDirectoryConcord flag = LoggerDirectoryConcord.OK;

            if (string.Compare(aDetailedFile.LoggerHeader.Area, aArea, true) != 0)
                flag |= LoggerDirectoryConcord.AreaDisent;
            if (string.Compare(aDetailedFile.LoggerHeader.Site, aSite, true) != 0)
                flag |= LoggerDirectoryConcord.SiteDisent;
            if (string.Compare(aDetailedFile.LoggerHeader.Logger, aLogger, true) != 0)
                flag |= LoggerDirectoryConcord.LoggerDisent;

            return flag;
        }

        /// <summary>
        /// Joins the message for each set flag with ", ". Each handled flag is subtracted first, so
        /// a comma is added only when a later flag remains. AreaDisent|LoggerDisent gives the area
        /// text, a comma, then the logger text.
        /// </summary>
        public static string ToString(LoggerDirectoryConcord flag)
        {
            StringBuilder sb = new StringBuilder();
            if ((flag & LoggerDirectoryConcord.AreaDisent) != 0)
            {
                sb.Append(Properties.Resources.NotCorrespondingAreaName);
                if ((int)(flag -= (int)LoggerDirectoryConcord.AreaDisent) != 0)
                    sb.Append(", ");
            }
            if ((flag & LoggerDirectoryConcord.SiteDisent) != 0)
            {
                sb.Append(Properties.Resources.NotCorrespondingSiteName);
                if ((int)(flag -= (int)LoggerDirectoryConcord.SiteDisent) != 0)
                    sb.Append(", ");
            }
            if ((flag & LoggerDirectoryConcord.LoggerDisent) != 0)
            {
                sb.Append(Properties.Resources.NotCorrespondingLoggerName);
            }
            return sb.ToString();
        }


        /// <summary>
        /// Exports into aDestDir. If aDestDir is a data root, or lies at most three levels below
        /// one, that root is used; otherwise aDestDir itself becomes the root. Source and
        /// destination are then descended together through the given area, site and logger, and
        /// _CopyLevel records how deep this goes.
        /// </summary>
        public static void SaveTo(string aDestDir, string aArea, string aSite, string aLogger)
        {
            string sourceDir = ApplicationOptions.DataPath;
            string destDir = CheckDataDirectoryRoot(aDestDir);
            if (destDir == null)
                destDir = aDestDir;

            destDir = Path.GetFullPath(destDir);

            // Rejects overlapping trees with a plain prefix test in both directions, ignoring
            // case. C:\Data2 against C:\Data is rejected too, because one string starts with the
            // other.
            if (sourceDir.StartsWith(destDir, StringComparison.CurrentCultureIgnoreCase) || destDir.StartsWith(sourceDir, StringComparison.CurrentCultureIgnoreCase))
                throw new Exception(Properties.Resources.DirectoriesHaveSameRoot);

            _CopyLevel = 0;
            if (!string.IsNullOrEmpty(aArea))
            {
                _CopyLevel = 1;
                sourceDir = Path.Combine(sourceDir, aArea);
                destDir = Path.Combine(destDir, aArea);

                if (!string.IsNullOrEmpty(aSite))
                {
                    _CopyLevel = 2;
                    sourceDir = Path.Combine(sourceDir, aSite);
                    destDir = Path.Combine(destDir, aSite);

                    if (!string.IsNullOrEmpty(aLogger))
                    {
                        _CopyLevel = 3;
                        sourceDir = Path.Combine(sourceDir, aLogger);
                        destDir = Path.Combine(destDir, aLogger);
                    }
                }
            }

            _CopyMode = CopyMode.Ask;
            // The outer bar counts subdirectories, so it is hidden when a single logger is copied
            // and only files are counted.
            SelmeVia.FormProgressDoubleBarLog.ProgressBar1Visible = _CopyLevel < 3;
            SelmeVia.FormProgressDoubleBarLog.Show(FormBrowse._Me);
            SelmeVia.FormProgressDoubleBarLog.Caption = SelmeVia.ApplicationInfo.ApplicationName;

            LogWrite(Properties.Resources.LoggerDataCopy
                + ' ' + Properties.Resources.SourceDirectory + ": " + sourceDir
                + "  " + Properties.Resources.DestDirectory + ": " + destDir,
                Color.Black);

            if (SaveTo(sourceDir, destDir, _CopyLevel))
            {
                SelmeVia.FormProgressDoubleBarLog.Label = Properties.Resources.CopyOperationSuccessful;
                LogWrite(Properties.Resources.CopyOperationSuccessful, Color.Black);
            }
            else
                SelmeVia.FormProgressDoubleBarLog.Label = Properties.Resources.CopyOperationFailed;

            SelmeVia.FormProgressDoubleBarLog.Finalize(false);
        }

        /// <summary>
        /// Mirrors the source tree into aDestDir level by level. At level 3 it creates the
        /// destination directory and copies only data files. An empty directory is logged in red
        /// but is not treated as a failure. Returns false as soon as the user cancels or declines
        /// to continue, which unwinds the whole recursion.
        /// </summary>
        private static bool SaveTo(string aSourceDir, string aDestDir, int aLevel)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(aSourceDir);

            if (aLevel < 3)
            {
                DirectoryInfo[] dirInfoSource = dirInfo.GetDirectories();
                if (dirInfoSource.Length == 0)
                    LogWrite(Properties.Resources.ErrorDirectoryIsEmpty + ": " + aSourceDir, Color.Red);
                for (int i = 0; i < dirInfoSource.Length; i++)
                {
                    if (aLevel == _CopyLevel)
                        SelmeVia.FormProgressDoubleBarLog.Progress1(i, dirInfoSource.Length);
                    LogWrite(Properties.Resources.ProcessingDirectory + ": " + dirInfoSource[i].FullName, Color.Black);

                    if (!SaveTo(dirInfoSource[i].FullName, Path.Combine(aDestDir, dirInfoSource[i].Name), aLevel + 1))
                        return false;
                }
                if (aLevel == _CopyLevel)
                    SelmeVia.FormProgressDoubleBarLog.Progress1(dirInfoSource.Length, dirInfoSource.Length);
            }
            else
            {
                FileInfo[] files = dirInfo.GetFiles();
                if (files.Length == 0)
                    LogWrite(Properties.Resources.ErrorDirectoryIsEmpty + ": " + aSourceDir, Color.Red);

                Directory.CreateDirectory(aDestDir);

                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        SelmeVia.FormProgressDoubleBarLog.Progress2(i, files.Length);
                        FileInfo fileInfo = files[i];

                        string ex = fileInfo.Extension;
                        int tmp;
                        // Because && binds tighter than ||, a file is skipped when its extension
                        // is not four characters long, or when it is neither numeric nor .DYS nor
                        // .HRS. So ".005" and ".HRS" are copied and ".txt" is not.
                        if (ex.Length != 4 || !int.TryParse(ex.Substring(1), out tmp)
                            && ex != ".DYS" && ex != ".HRS")
                            continue;

                        // název destinačního souboru
                        string destFile = Path.Combine(aDestDir, fileInfo.Name);

                        // zjištění kopírovacího režimu
                        CopyMode cm = File.Exists(destFile) ? _CopyMode : CopyMode.Ask;
                        // Asks only when the target exists and no blanket choice is stored.
                        // Overwrite and Skip apply to this file alone, while OverwriteAll, SkipAll
                        // and Cancel are kept in _CopyMode. A target that does not exist leaves cm
                        // at Ask.
                        if (File.Exists(destFile) && _CopyMode != CopyMode.OverwriteAll
                                && _CopyMode != CopyMode.SkipAll)
                        {
                            cm = DialogCopyConflict.Execute(FormBrowse._Me, destFile);
                            switch (cm)
                            {
                                case CopyMode.Cancel:
                                    LogWrite(Properties.Resources.CanceledByUser, Color.Red);
                                    _CopyMode = cm;
                                    return false;

                                case CopyMode.OverwriteAll:
                                case CopyMode.SkipAll:
                                    _CopyMode = cm;
                                    break;
                            }
                        }

                        // kopírování souboru
                        switch (cm)
                        {
                            case CopyMode.Overwrite:
                            case CopyMode.OverwriteAll:
                                LogWrite(Properties.Resources.OverwritingFile + ": " + fileInfo.FullName, Color.Black);
                                File.Copy(fileInfo.FullName, destFile, true);    // přepsání některého souboru
                                break;

                            case CopyMode.Skip:
                            case CopyMode.SkipAll:
                                LogWrite(Properties.Resources.FileSkipped + ": " + fileInfo.FullName, Color.Black);    // vynechání některého souboru
                                break;

                            // Reached with Ask for a new target. File.Copy without overwrite
                            // throws if the file exists, and that exception is handled by the
                            // catch below.
                            default:
                                LogWrite(Properties.Resources.CopyingFile + ": " + fileInfo.FullName, Color.Black);
                                File.Copy(fileInfo.FullName, destFile);
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        // Any failure for this file is logged and the user is asked whether to
                        // continue. No, the default button, sets Cancel and stops the whole copy;
                        // Yes moves on to the next file.
                        string msg = Properties.Resources.CopyFileFailed + ": " + exc.Message;
                        LogWrite(msg, Color.Red);
                        if (XtraMessageBox.Show(FormBrowse._Me, msg + "\r\n" + Properties.Resources.DoYouWantToContinue
                                    , Properties.Resources.Error
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            _CopyMode = CopyMode.Cancel;
                            return false;
                        }
                    }
                }
                SelmeVia.FormProgressDoubleBarLog.Progress2(files.Length, files.Length);
            }
            return true;
        }

        /// <summary>
        /// Imports from any directory into the data path. The source is made absolute and
        /// overlapping trees are rejected as in SaveTo. The outer bar is always shown because the
        /// walk starts at level 0.
        /// </summary>
        public static void CopyFrom(string aSourceDir)
        {
            string sourceDir = Path.GetFullPath(aSourceDir);
            string destDir = ApplicationOptions.DataPath;

            if (sourceDir.StartsWith(destDir, StringComparison.CurrentCultureIgnoreCase) || destDir.StartsWith(sourceDir, StringComparison.CurrentCultureIgnoreCase))
                throw new Exception(Properties.Resources.DirectoriesHaveSameRoot);

            _CopyMode = CopyMode.Ask;
            SelmeVia.FormProgressDoubleBarLog.ProgressBar1Visible = true;
            SelmeVia.FormProgressDoubleBarLog.Show(FormBrowse._Me);
            SelmeVia.FormProgressDoubleBarLog.Caption = SelmeVia.ApplicationInfo.ApplicationName;

            LogWrite(Properties.Resources.LoggerDataCopy
                + ' ' + Properties.Resources.SourceDirectory + ": " + sourceDir
                + "  " + Properties.Resources.DestDirectory + ": " + destDir,
                Color.Black);

            if (CopyFrom(sourceDir, 0))
            {
                SelmeVia.FormProgressDoubleBarLog.Label = Properties.Resources.CopyOperationSuccessful;
                LogWrite(Properties.Resources.CopyOperationSuccessful, Color.Black);
            }
            else
                SelmeVia.FormProgressDoubleBarLog.Label = Properties.Resources.CopyOperationFailed;

            SelmeVia.FormProgressDoubleBarLog.Finalize(false);
        }



        /// <summary>
        /// Visits the subdirectories first, then the files of this directory, at any depth. The
        /// source layout does not matter, because each file's destination comes from names read
        /// from the file itself. aLevel only decides whether the outer progress bar moves.
        /// </summary>
        private static bool CopyFrom(string aSourceDir, int aLevel)
        {
            DirectoryInfo dirInfo = new DirectoryInfo(aSourceDir);
            DirectoryInfo[] dirInfoSource = dirInfo.GetDirectories();

            if (dirInfoSource.Length > 0)
            {
                for (int i = 0; i < dirInfoSource.Length; i++)
                {
                    if (aLevel == 0)
                        SelmeVia.FormProgressDoubleBarLog.Progress1(i, dirInfoSource.Length);
                    LogWrite(Properties.Resources.ProcessingDirectory + ": " + dirInfoSource[i].FullName, Color.Black);

                    if (!CopyFrom(dirInfoSource[i].FullName, aLevel + 1))
                        return false;
                }
                if (aLevel == 0)
                    SelmeVia.FormProgressDoubleBarLog.Progress1(dirInfoSource.Length, dirInfoSource.Length);
            }

            FileInfo[] files = dirInfo.GetFiles();
            if (files.Length > 0)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    try
                    {
                        SelmeVia.FormProgressDoubleBarLog.Progress2(i, files.Length);
                        FileInfo fileInfo = files[i];

                        string logger;
                        string site;
                        string area;
                        // vyhledávání loggerů: *.xxx
                        string ex = fileInfo.Extension;
                        int tmp;
                        if (ex.Length != 4)
                            continue;
                        if (int.TryParse(ex.Substring(1), out tmp))
                        {
                          // The area, site and logger names come from the parsed file. If
                          // constructing it throws, the catch below treats this as a failed copy.
                          DataFileDetailed df = new DataFileDetailed(fileInfo.FullName);
                          area = df.LoggerHeader.Area;
                          site = df.LoggerHeader.Site;
                          logger = df.LoggerHeader.Logger;
                        }
                        else if (ex == ".DYS")
                        {
                          DataFileStatistical df = new DataFileStatistical(fileInfo.FullName);
                          area = df.Area;
                          site = df.Site;
                          logger = df.Logger;
                        }
                        else if (ex == ".HRS")
                        {
                          DataFileStatistical df = new DataFileStatistical(fileInfo.FullName);
                          area = df.Area;
                          site = df.Site;
                          logger = df.Logger;
                        }
                        else
                            continue;

                        string destDir = Path.Combine(ApplicationOptions.DataPath, area + Path.DirectorySeparatorChar + site + Path.DirectorySeparatorChar + logger);
                        // Names taken from a file could lead outside the data path, for example an
                        // area of "..". Such a target throws and is handled below like any other
                        // copy failure.
                        if (!IsInsideDirectory(destDir, ApplicationOptions.DataPath))
                            throw new IOException(Properties.Resources.DestDirectory + ": " + destDir);

                        // vytvoření adresáře, pokud neexistuje
                        Directory.CreateDirectory(destDir);

                        // název destinačního souboru
                        string destFile = Path.Combine(destDir, fileInfo.Name);

                        // zjištění kopírovacího režimu
                        CopyMode cm = File.Exists(destFile) ? _CopyMode : CopyMode.Ask;
                        if (File.Exists(destFile) && _CopyMode != CopyMode.OverwriteAll
                                && _CopyMode != CopyMode.SkipAll)
                        {
                            cm = DialogCopyConflict.Execute(FormBrowse._Me, destFile);
                            switch (cm)
                            {
                                case CopyMode.Cancel:
                                    LogWrite(Properties.Resources.CanceledByUser, Color.Red);
                                    _CopyMode = cm;
                                    return false;

                                case CopyMode.OverwriteAll:
                                case CopyMode.SkipAll:
                                    _CopyMode = cm;
                                    break;
                            }
                        }

                        // kopírování souboru
                        switch (cm)
                        {
                            case CopyMode.Overwrite:
                            case CopyMode.OverwriteAll:
                                LogWrite(Properties.Resources.OverwritingFile + ": " + fileInfo.FullName, Color.Black);
                                File.Copy(fileInfo.FullName, destFile, true);    // přepsání některého souboru
                                break;

                            case CopyMode.Skip:
                            case CopyMode.SkipAll:
                                LogWrite(Properties.Resources.FileSkipped + ": " + fileInfo.FullName, Color.Black);    // vynechání některého souboru
                                break;

                            default:
                                LogWrite(Properties.Resources.CopyingFile + ": " + fileInfo.FullName, Color.Black);
                                File.Copy(fileInfo.FullName, destFile);
                                break;
                        }
                    }
                    catch (Exception exc)
                    {
                        string msg = Properties.Resources.CopyFileFailed + ": " + exc.Message;
                        LogWrite(msg, Color.Red);
                        if (XtraMessageBox.Show(FormBrowse._Me, msg + "\r\n" + Properties.Resources.DoYouWantToContinue
                                    , Properties.Resources.Error
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Error, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                        {
                            _CopyMode = CopyMode.Cancel;
                            return false;
                        }
                    }
                }
                SelmeVia.FormProgressDoubleBarLog.Progress2(files.Length, files.Length);
            }
            return true;
        }

        /// <summary>
        /// True only when aPath lies strictly below aBaseDir, comparing both as absolute paths with
        /// exactly one trailing separator and ignoring case. With base C:\Data, C:\Data\A\S\L
        /// passes, C:\Data2\X fails the prefix test, and C:\Data itself fails the length test. An
        /// empty base means the current directory.
        /// </summary>
        private static bool IsInsideDirectory(string aPath, string aBaseDir)
        {
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(aBaseDir) ? "." : aBaseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(aPath)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return full.Length > baseFull.Length && full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Every message goes both to the application log under "DataCopy" and, in the given
        /// colour, to the progress window.
        /// </summary>
        private static void LogWrite(string aMessage, Color aColor)
        {
            FormBrowse.LogWrite("DataCopy", aMessage);
            SelmeVia.FormProgressDoubleBarLog.LogWrite(aMessage, aColor);
        }
    }
}
